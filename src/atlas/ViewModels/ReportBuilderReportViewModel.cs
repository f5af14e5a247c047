namespace atlas.ViewModels
{
    public class ReportBuilderReportViewModel
    {
        public List<Dictionary<string, object>> Data { get; set; }
        public int TotalCount { get; set; }
    }
}
