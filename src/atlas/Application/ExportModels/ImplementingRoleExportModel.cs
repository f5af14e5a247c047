namespace Atlas.ExportModels
{
    public class ImplementingRoleExportModel
    {
        public int Id { get; set; }
        public string ParentModule { get; set; }
        public int ParentId { get; set; }
        public int ControlImplementationId { get; set; }
        public int statusId { get; set; }
        public int tenantId { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public int? RoleId { get; set; }
        public atlas.Models.SystemRoles Role { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
    }
}
