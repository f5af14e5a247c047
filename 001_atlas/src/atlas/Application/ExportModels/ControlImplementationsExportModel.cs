namespace Atlas.ExportModels
{
    public class ControlImplementationsExportModel
    {
        public string Control { get; set; }
        public int Id { get; set; }
        public List<object> ImplementingRoles { get; set; }
        public string Responsibility { get; set; }
        public string Status { get; set; }
    }
}
