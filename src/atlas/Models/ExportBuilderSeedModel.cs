namespace atlas.Models
{
    public class ExportBuilderSeedModel
    {
        public string Description { get; set; }
        public int? ExportGroupRenlaRenId { get; set; }
        public string ExportType { get; set; }
        public string ModuleId { get; set; }
        public int RenlaRenId { get; set; }
        public string Status { get; set; }
        public string TemplateFile { get; set; }
        public string TemplateMappings { get; set; }
        public string Title { get; set; }
    }
}
