namespace Atlas.ResponseModels
{
    /// <summary>
    /// One compared catalog: how many source controls map to it, and the source controls that don't (the gaps).
    /// </summary>
    public class ControlFrameworkGapReportItemModel
    {
        public int CatalogId { get; set; }
        public string CatalogTitle { get; set; }
        public int MappedControlCount { get; set; }
        public int GapControlCount { get; set; }
        public decimal CoveragePercent { get; set; }
        public List<string> GapControls { get; set; } = new List<string>();
    }
}
