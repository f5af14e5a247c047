namespace atlas.Models
{
    public partial class UserLogins
    {
        public int Id { get; set; }
    }
}
