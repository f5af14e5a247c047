namespace atlas.Models
{
    public partial class PasswordHistory
    {
        public int Id { get; set; }
        public string UserId { get; set; }
        public string PasswordHash { get; set; }
        public DateTime DateCreated { get; set; }
        public int? TenantsId { get; set; }
    }
}
