using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class rbac : IEntity
    {
        public int Id { get; set; }
        public int GroupsId { get; set; }
        public int ParentId { get; set; }
        public int PermissionsType { get; set; }
        public int ModuleId { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool blnActive { get; set; }
        public int intTenantId { get; set; }
        public int intGroupId { get; set; }
        public int intAuthId { get; set; }
        public int intCreatedBy { get; set; }
        public DateTime dtmCreatedOn { get; set; }
        public int intUpdatedBy { get; set; }
        public DateTime dtmUpdatedOn { get; set; }
        public bool IsPublic { get; set; }
    }
}
