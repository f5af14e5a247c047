namespace Atlas.ExportModels
{
    public class SystemRolesExportModel
    {
        public int Id { get; set; }
        public int SecurityPlanId { get; set; }
        public string AssignedUser { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string RoleName { get; set; }
        public string FedrampRoleId { get; set; }
        public string AssignedUserId { get; set; }
        public string ExternalUserId { get; set; }
        public string RoleType { get; set; }
        public string AccessLevel { get; set; }
        public string SensitivityLevel { get; set; }
        public string PrivilegeDescription { get; set; }
        public string Functions { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public string ShortName { get; set; }
    }
}
