using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using atlas.Models;

namespace Atlas.Models
{
    public partial class Requests : EntityBase, IEntity, IAccessPermissions
    {
        public bool IsPublic { get; set; }
        public string CreatedById { get; set; }
        public string Title { get; set; }
        public virtual atlasUser Requestor { get; set; }
        public string Status { get; set; }
        public DateTime DateRequested { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public virtual Organization Org { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string UUID { get; set; }
        public string Description { get; set; }
        public int? ExternalId { get; set; }
        public string Justification { get; set; }
        public string Notes { get; set; }
        public string RequestType { get; set; }
        public string Priority { get; set; }
        public DateTime? NeedDate { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string RequestorId { get; set; }
        public string FulfillerId { get; set; }
        public int? OrgId { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
    }
}
