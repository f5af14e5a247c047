using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class incidents : EntityBase, IEntity, IAccessPermissions, IEmitEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser IncidentPOC { get; set; }
        public string Phase { get; set; }
        public DateTime? DateDetected { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string Category { get; set; }
        public string IncidentPOCId { get; set; }
        public DateTime? CompromiseDate { get; set; }
        public DateTime? DateResolved { get; set; }
        public string Description { get; set; }
        public string DetectionMethod { get; set; }
        public string IOC { get; set; }
        public string Impact { get; set; }
        public string ResponseActions { get; set; }
        public string SourceCause { get; set; }
        public decimal Cost { get; set; }
        public string AttackVector { get; set; }
        public string PostIncident { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public string RecoverySteps { get; set; }
        public string EradicationSteps { get; set; }
        public string ContainmentSteps { get; set; }
        public string Severity { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual facilities Facility { get; set; }
        public virtual Organization Org { get; set; }
        public bool IsPublic { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
