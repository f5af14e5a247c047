namespace atlas.Models
{
    public partial class Ldap
    {
        public int Id { get; set; }
    }
}
