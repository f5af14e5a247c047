namespace atlas.Models
{
    public partial class subrbac
    {
        public int Id { get; set; }
        public int TenantId { get; set; }
        public int GroupId { get; set; }
        public int RecordStatus { get; set; }
        public int TransactionId { get; set; }
        public int ModuleId { get; set; }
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
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedByIp { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedByIp { get; set; }
    }
}
