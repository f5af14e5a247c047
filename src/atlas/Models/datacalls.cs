using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class datacalls : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public virtual atlasUser DataCallLead { get; set; }
        public string Title { get; set; }
        public string DataCallLeadId { get; set; }
        public DateTime DateDue { get; set; }
        public string Status { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public DateTime DateRequested { get; set; }
        public DateTime? DateCompleted { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual Organization Org { get; set; }
        public virtual facilities Facility { get; set; }
        public string LastUpdatedById { get; set; }
        public string OtherTrackingNumber { get; set; }
        public string Description { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
