using Atlas.Models.Contracts;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class rbac : IEntity
    {
        public int Id { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int id { get => Id; set => Id = value; }
        public int GroupsId { get; set; }
        public int ParentId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int parentId { get => ParentId; set => ParentId = value; }
        public int? ModuleId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int? moduleId { get => ModuleId; set => ModuleId = value; }
        public int PermissionsType { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string intUserId { get; set; }
        public int intUpdatedBy { get; set; }
        public DateTime? intUpdatedDate { get; set; }
        public int intRbacGroupId { get; set; }
        public int uniID { get; set; }
        public bool ysnAdd { get; set; }
        public bool ysnAllocate { get; set; }
        public bool ysnDelete { get; set; }
        public bool ysnExport { get; set; }
        public bool ysnImport { get; set; }
        public bool ysnModify { get; set; }
        public bool ysnView { get; set; }
        public string intSessionUserId { get; set; }
        public string strSessionAdRole { get; set; }
        public string intApprovedBy { get; set; }
        public DateTime? intApprovedDate { get; set; }
        public string strUserId { get; set; }
        public int intTenantId { get; set; }
        public int intParentId { get; set; }
        public int intModuleId { get; set; }
        public int intGroupId { get; set; }
        public int intCreatedBy { get; set; }
        public DateTime dtmCreatedAt { get; set; }
        public bool blnView { get; set; }
        public bool blnEdit { get; set; }
        public bool blnDelete { get; set; }
        public bool blnManagePermission { get; set; }
        public bool blnActive { get; set; }
        public int intAuthId { get; set; }
        public DateTime dtmCreatedOn { get; set; }
        public DateTime dtmUpdatedOn { get; set; }
        public int tenantId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int TenantId { get => tenantId; set => tenantId = value; }
        public int userId { get; set; }
        public bool is_deleted { get; set; }
        public int tenant_id { get; set; }
        public int user_id { get; set; }
        public virtual groups group { get; set; }
        public int r_create { get; set; }
        public int r_view { get; set; }
        public int r_edit { get; set; }
        public int r_delete { get; set; }
        public int group_id { get; set; }
        public int created_by { get; set; }
        public DateTime created_on { get; set; }
        public int modified_by { get; set; }
        public DateTime modified_on { get; set; }
        public int StateId { get; set; }
        public bool View { get; set; }
        public bool Create { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool create { get => Create; set => Create = value; }
        public int role_id { get; set; }
        public int permission_type { get; set; }
        public int module_id { get; set; }
        public bool deny { get; set; }
        public bool allow { get; set; }
        public bool Read { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool read { get => Read; set => Read = value; }
        public bool Update { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool update { get => Update; set => Update = value; }
        public bool Delete { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool delete { get => Delete; set => Delete = value; }
        public bool export { get; set; }
        public string rbac_name { get; set; }
        public bool Select { get; set; }
        public string ApplicationPath { get; set; }
        public string bytGroups { get; set; }
        public int intId { get; set; }
        public int MaximumNoOfLevels { get; set; }
        public int rbacRoleId { get; set; }
        public int rbacParentPages { get; set; }
        public int rbacSubPages { get; set; }
        public int rbacId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int RbacId { get => rbacId; set => rbacId = value; }
        public int rbacActive { get; set; }
        public int a_id { get; set; }
        public int c_id { get; set; }
        public int GroupId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int groupId { get => GroupId; set => GroupId = value; }
        public int TableId { get; set; }
        public int VersionNumber { get; set; }
        public int PermissionMaintenance { get; set; }
        public int PermissionCreate { get; set; }
        public int PermissionRead { get; set; }
        public int PermissionUpdate { get; set; }
        public int PermissionDelete { get; set; }
        public int PermissionActivate { get; set; }
        public int PermissionDeactivate { get; set; }
        public int PermissionDisapprove { get; set; }
        public int PermissionApprove { get; set; }
        public int PermissionSubmit { get; set; }
        public int PermissionVerify { get; set; }
        public int PermissionDownload { get; set; }
        public int PermissionAddDoc { get; set; }
        public int PermissionDeleteDoc { get; set; }
        public int RecordStatus { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedByIp { get; set; }
        public int permissionTypeId { get; set; }
        public string strWhereClauseJson { get; set; }
        public string strWhereClause { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedByIp { get; set; }
        public bool IsPublic { get; set; }
    }
}
