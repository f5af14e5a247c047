namespace Atlas.Application.Models
{
    /// <summary>
    /// The catalog whose controls are compared, and the catalogs they are compared with.
    /// </summary>
    public class ControlFrameworkGapReportRequestModel
    {
        public List<int> CompareCatalogIds { get; set; }
        public int SourceCatalogId { get; set; }
    }
}
