namespace Atlas.Application.Models
{
    /// <summary>
    /// A catalog and the number of control mappings its controls take part in.
    /// </summary>
    public class CatalogMappingsReportModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string UUID { get; set; }
        public string ExternalId { get; set; }
        public int MappingCount { get; set; }
    }
}
