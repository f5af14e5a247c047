using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class SecurityChecklist : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Tool { get; set; }
        public string VulnerabilityId { get; set; }
        public string RuleId { get; set; }
        public string CCI { get; set; }
        public string Baseline { get; set; }
        public DateTime? DatePerformed { get; set; }
        public string Version { get; set; }
        public string Check { get; set; }
        public string Results { get; set; }
        public string Comments { get; set; }
        public string Status { get; set; }
        public int AssetId { get; set; }
        public virtual Atlas.Models.assets Asset { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
