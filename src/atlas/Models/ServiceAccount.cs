namespace atlas.Models
{
    public partial class ServiceAccount
    {
        public int Id { get; set; }
        public string Token { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string Purpose { get; set; }
        public string CreatedById { get; set; }
        public int Duration { get; set; }
        public DateTime ExpirationDate { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
