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
        public string DateRequested { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public virtual Organization Org { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
    }
}
