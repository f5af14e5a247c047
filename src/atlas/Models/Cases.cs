using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Cases : EntityBase, IEntity, IAccessPermissions, ISoftDelete, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser CaseWorker { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public DateTime DateReported { get; set; }
        public DateTime? DateResolved { get; set; }
        public string Status { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string CaseWorkerId { get; set; }
        public string Notes { get; set; }
        public string CaseNumber { get; set; }
        public string ReportedBy { get; set; }
        public string Description { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public virtual facilities Facility { get; set; }
        public virtual Organization Org { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
        public bool IsDeleted { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }
        public string DeletedById { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
