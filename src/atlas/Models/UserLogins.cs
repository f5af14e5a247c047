namespace atlas.Models
{
    public partial class UserLogins
    {
        public int Id { get; set; }
        public string UserId { get; set; }
        public int TenantsId { get; set; }
        public DateTime LoginDate { get; set; }
    }
}
