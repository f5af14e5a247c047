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
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
