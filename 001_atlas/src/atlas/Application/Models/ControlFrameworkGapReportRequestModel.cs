namespace Atlas.Application.Models
{
    public class ControlFrameworkGapReportRequestModel
    {
        public List<int> CompareCatalogIds { get; set; }
        public int SourceCatalogId { get; set; }
    }
}
