using Atlas.Application.Models;

namespace Atlas.ResponseModels
{
    /// <summary>
    /// A saved report: its module, chart and the fields, filters, sorting and grouping it was saved with.
    /// </summary>
    public class ReportBuilderConfigResponseModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string ChartType { get; set; }
        public string ModuleName { get; set; }
        public List<string> SelectedFields { get; set; }
        public List<ReportFilterModel> FilterFields { get; set; }
        public string FilterLogic { get; set; }
        public List<ReportSortModel> SortingFields { get; set; }
        public List<ReportGroupingTypeModel> GroupingFields { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
    }
}
