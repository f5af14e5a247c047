namespace Atlas.Application.Models
{
    public class ExportFileMetaData
    {
        public string[] ExportOptions { get; set; }
        public string FileName { get; set; }
        public int Id { get; set; }
        public string Module { get; set; }
        public int RelatedId { get; set; }
        public string RelatedModule { get; set; }
        public string Type { get; set; }
        public string Version { get; set; }
    }
}
