using System;
using System.Collections.Generic;

namespace atlas.Models
{
    /// <summary>
    /// One group's permission on one record of a module, as RbacHelper returns it (the rbac row joined
    /// with its group). The older helpers (RbacHelper.3-.5) also keep these rows in their own set
    /// (context.RbacGroups), hence the key and the tenant/user/creator columns.
    /// </summary>
    public partial class RbacGroups
    {
        public int Id { get; set; }
        public int RbacId { get; set; }
        public int GroupsId { get; set; }
        public int GroupId { get; set; }
        public int? ModuleId { get; set; }
        public int ParentId { get; set; }
        public string GroupName { get; set; }
        public int? PermissionsType { get; set; }
        public int? PermissionType { get; set; }
        public int Permission { get; set; }
        public int TenantId { get; set; }
        public int TenantsId { get; set; }
        public int RecordId { get; set; }
        public int Module { get; set; }
        public string ModuleName { get; set; }
        public string ParentModuleName { get; set; }
        public bool IsPublic { get; set; }
        public bool IsRecordSelected { get; set; }
        public bool ActionRead { get; set; }
        public bool ActionWrite { get; set; }
        public bool ActionDelete { get; set; }
        public string UserId { get; set; }
        public string CreatedById { get; set; }
        public string ModifiedById { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public List<RbacGroups> Children { get; set; }
    }
}
