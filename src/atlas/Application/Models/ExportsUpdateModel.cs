namespace Atlas.Application.Models
{
    public class ExportsUpdateModel
    {
        public bool Active { get; set; }
        public string Description { get; set; }
        public string ExportConfig { get; set; }
        public int? GroupId { get; set; }
        public bool IsPublic { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
    }
}
