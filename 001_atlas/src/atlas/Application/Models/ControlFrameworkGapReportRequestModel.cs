namespace Atlas.Application.Models
{
    public class ControlFrameworkGapReportRequestModel
    {
        public string CompareCatalogIds { get; set; }
        public int? SourceCatalogId { get; set; }
    }
}
