namespace Atlas.Application.Models
{
    public class ReportBuilderConfigQueryModel
    {
        public string ChartType { get; set; }
        public List<ReportFilterModel> FilterFields { get; set; }
        public string FilterLogic { get; set; }
        public List<ReportGroupingTypeModel> GroupingFields { get; set; }
        public string ModuleName { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public List<string> SelectedFields { get; set; }
        public ReportSortModel SortBy { get; set; }
        public List<ReportSortModel> SortingFields { get; set; }
        public string Title { get; set; }
    }
}
