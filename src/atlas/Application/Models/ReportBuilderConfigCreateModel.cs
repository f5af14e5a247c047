namespace Atlas.Application.Models
{
    public class ReportBuilderConfigCreateModel
    {
        public string ChartType { get; set; }
        public List<ReportFilterModel> FilterFields { get; set; }
        public string FilterLogic { get; set; }
        public List<ReportGroupingTypeModel> GroupingFields { get; set; }
        public string ModuleName { get; set; }
        public List<string> SelectedFields { get; set; }
        public List<ReportSortModel> SortingFields { get; set; }
        public string Title { get; set; }
    }
}
