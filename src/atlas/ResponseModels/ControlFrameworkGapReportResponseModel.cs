namespace Atlas.ResponseModels
{
    /// <summary>
    /// The source catalog's controls compared with each compared catalog.
    /// </summary>
    public class ControlFrameworkGapReportResponseModel
    {
        public int SourceCatalogId { get; set; }
        public string SourceCatalogTitle { get; set; }
        public int SourceControlCount { get; set; }
        public List<ControlFrameworkGapReportItemModel> Comparisons { get; set; } = new List<ControlFrameworkGapReportItemModel>();
    }
}
