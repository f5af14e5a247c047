using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Config : IEntity
    {
        public int Id { get; set; }
        public string Domain { get; set; }
        public string LicenseKey { get; set; }
        public string UUID { get; set; }
        public int LogRetention { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
