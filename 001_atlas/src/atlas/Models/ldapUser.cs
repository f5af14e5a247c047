namespace atlas.Models
{
    public partial class ldapUser
    {
        public int Id { get; set; }
    }
}
