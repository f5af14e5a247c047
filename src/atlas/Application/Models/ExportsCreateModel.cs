namespace Atlas.Application.Models
{
    public class ExportsCreateModel
    {
        public string Description { get; set; }
        public string ExportConfig { get; set; }
        public string FilesId { get; set; }
        public int? GroupId { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
    }
}
