using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class complianceHistory : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int FullyImplemented { get; set; }
        public float PartiallyImplemented { get; set; }
        public int NotImplemented { get; set; }
        public int TenantsId { get; set; }
        public float ComplianceScore { get; set; }
        public string UUID { get; set; }
        public DateTime EventDate { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
