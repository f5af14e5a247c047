using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class RiskThreatMappings : IEntity
    {
        public int Id { get; set; }
        public int? RiskId { get; set; }
        public virtual risks Risk { get; set; }
        public int? ThreatId { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string UUID { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual threats Threat { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
