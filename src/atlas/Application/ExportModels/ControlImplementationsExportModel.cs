namespace Atlas.ExportModels
{
    public class ControlImplementationsExportModel : Atlas.ResponseModels.Interfaces.IExportResponseModel
    {
        public atlas.Models.security_controls Control { get; set; }
        public int ControlID { get; set; }
        public int Id { get; set; }
        public int? InheritedControlId { get; set; }
        public List<atlas.Models.ImplementationObjectives> Objectives { get; set; }
        public List<atlas.Models.Parameters> Parameters { get; set; }
        public atlas.Models.SystemRoles SystemRole { get; set; }
        public int? SystemRoleId { get; set; }
        public List<ImplementingRoleExportModel> ImplementingRoles { get; set; } = new();
        public string Responsibility { get; set; }
        public string Status { get; set; }
    }
}
