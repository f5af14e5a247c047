using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class threats : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser ThreatOwner { get; set; }
        public string Title { get; set; }
        public string Checked { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string ThreatOwnerId { get; set; }
        public string ThreatType { get; set; }
        public bool Exploitable { get; set; }
        public DateTime? DateIdentified { get; set; }
        public DateTime? DateResolved { get; set; }
        public string Status { get; set; }
        public string Source { get; set; }
        public string Description { get; set; }
        public string Targets { get; set; }
        public string VulnerabilityAnalysis { get; set; }
        public string Mitigations { get; set; }
        public bool Investigated { get; set; }
        public string InvestigationResults { get; set; }
        public string Notes { get; set; }
        public string TargetType { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public bool ThreatTypeUnintentional { get; set; }
        public bool ThreatTypePurposeful { get; set; }
        public bool ThreatTypeEnvironmental { get; set; }
        public bool ThreatTypeInsider { get; set; }
        public bool ThreatImpactConfidentiality { get; set; }
        public bool ThreatImpactIntegrity { get; set; }
        public bool ThreatImpactAvailability { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual facilities Facility { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual Organization Org { get; set; }
        public bool IsPublic { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
