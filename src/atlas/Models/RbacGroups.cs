using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class RbacGroups
    {
        public int Id { get; set; }
        [NotMapped]
        public int id { get => Id; set => Id = value; }
        public int? PermissionsType { get; set; }
        public int ContractsId { get; set; }
        public int GroupsId { get; set; }
        public int? ModuleId { get; set; }
        [NotMapped]
        public int? moduleId { get => ModuleId; set => ModuleId = value; }
        public int ClientId { get; set; }
        public int ParentId { get; set; }
        [NotMapped]
        public int parentId { get => ParentId; set => ParentId = value; }
        public int TenantsId { get; set; }
        public string Groups { get; set; }
        public string UserGroups { get; set; }
        public int RbacId { get; set; }
        public string GroupName { get; set; }
        public int? PermissionType { get; set; }
        public bool ActiveDirectoryGroup { get; set; }
        public int RecordId { get; set; }
        public int GroupId { get; set; }
        [NotMapped]
        public int groupId { get => GroupId; set => GroupId = value; }
        public int Module { get; set; }
        public int Permission { get; set; }
        public string CreatedById { get; set; }
        public DateTime CreatedOn { get; set; }
        public string ModifiedById { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string UserId { get; set; }
        public int TenantId { get; set; }
        public string View { get; set; }
        public string Edit { get; set; }
        public bool Delete { get; set; }
        public string ManagePermission { get; set; }
        [NotMapped]
        public int[] Hierarchy { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_At { get; set; }
        public string Updated_By { get; set; }
        public DateTime? Updated_At { get; set; }
        public int permissionTypeId { get; set; }
        public int group_id { get; set; }
        public string group_name { get; set; }
        public int group_sequence { get; set; }
        public string group_type { get; set; }
        public int level { get; set; }
        public int final_loop_sequence { get; set; }
        public bool IsRecordSelected { get; set; }
        public string Children { get; set; }
        [NotMapped]
        public string children { get => Children; set => Children = value; }
        public bool IsCreatePermission { get; set; }
        public bool IsReadPermission { get; set; }
        public bool IsEditPermission { get; set; }
        public bool IsDeletePermission { get; set; }
        public string StrRRcreate { get; set; }
        public string StrRRread { get; set; }
        public string StrRRedit { get; set; }
        public string StrRRdelete { get; set; }
        public int intGroupId { get; set; }
        public int intRoleId { get; set; }
        public int intModuleId { get; set; }
        public string bitCreate { get; set; }
        public string bitView { get; set; }
        public int module_id { get; set; }
        public string user_id { get; set; }
        public int permission_type { get; set; }
        public virtual rbac rbac { get; set; }
        public string ModuleName { get; set; }
        public string ParentModuleName { get; set; }
        public bool IsPublic { get; set; }
        public bool ActionRead { get; set; }
        public bool ActionWrite { get; set; }
        public bool ActionDelete { get; set; }
        public int rbac_id { get; set; }
        public string full_text { get; set; }
        public string short_text { get; set; }
        public string rbac_method { get; set; }
        public string rbac_route { get; set; }
        public string rbac_type { get; set; }
        public string rbac_Tabledata { get; set; }
        public string Tabledata { get; set; }
        public int action_id { get; set; }
        public string tablemetadata { get; set; }
        public string icon { get; set; }
        public string state { get; set; }
        public string init_expanded { get; set; }
        public int parent_id { get; set; }
        public int children_count { get; set; }
        public string modifiable { get; set; }
        public int RbacDescendantId { get; set; }
        public string RbacName { get; set; }
        public bool Create { get; set; }
        public bool Read { get; set; }
        public bool Update { get; set; }
        public bool Select { get; set; }
        public int ReadExpanded { get; set; }
        public int UpdateExpanded { get; set; }
        public string Group { get; set; }
        public string Tenant { get; set; }
        public string Users { get; set; }
        public bool IsValidated { get; set; }
        public string ValidatedById { get; set; }
        public string ValidatedDate { get; set; }
        public DateTime? ValidatedTime { get; set; }
        public string CreatedByUser { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? CreatedTime { get; set; }
        public string UpdatedById { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public DateTime? UpdatedTime { get; set; }
        public string withGroup { get; set; }
        public int intParentId { get; set; }
        public int intRbacGroupsId { get; set; }
        public string PageValue { get; set; }
        public string PageIcon { get; set; }
        public string PageLink { get; set; }
        public string Name { get; set; }
        public string Content { get; set; }
        public string Roleid { get; set; }
        public int AllRbacId { get; set; }
        public bool IsAdmin { get; set; }
        public bool HasChild { get; set; }
        public string SecurityGroup { get; set; }
        public bool canMaintenance { get; set; }
        public bool canCreate { get; set; }
        public bool canRead { get; set; }
        public bool canUpdate { get; set; }
        public bool canDelete { get; set; }
        public bool canActivate { get; set; }
        public bool canDeactivate { get; set; }
        public bool canDisapprove { get; set; }
        public bool canApprove { get; set; }
        public bool canSubmit { get; set; }
        public bool canVerify { get; set; }
        public bool canDownload { get; set; }
        public bool canAddDoc { get; set; }
        public bool canDeleteDoc { get; set; }
        public int intSortOrder { get; set; }
        public int ObjectId { get; set; }
        public virtual List<tenants> Tenants { get; set; } = new List<tenants>();
        public virtual atlasUser User { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string UpdatedBy { get; set; }
    }
}
