using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class exceptions : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public virtual atlasUser ExceptionOwner { get; set; }
        public string Title { get; set; }
        public string ExceptionOwnerId { get; set; }
        public string Status { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? DateApproved { get; set; }
        public DateTime? DateSubmitted { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual facilities Facility { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string TechnicalPocId { get; set; }
        public string RiskAnalysis { get; set; }
        public string Mitigations { get; set; }
        public string Description { get; set; }
        public string Justification { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual Organization Org { get; set; }
        public virtual atlasUser TechnicalPoc { get; set; }
        public bool IsPublic { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
