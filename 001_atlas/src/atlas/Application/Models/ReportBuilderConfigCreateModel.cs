/*
 * A report configuration to save: module, title, chart type, filter logic, and the selected,
 * filter, grouping and sorting fields, each held as a single string.
 */
namespace Atlas.Application.Models
{
    public class ReportBuilderConfigCreateModel
    {
        public string ChartType { get; set; }
        public string FilterFields { get; set; }
        public string FilterLogic { get; set; }
        public string GroupingFields { get; set; }
        public string ModuleName { get; set; }
        public string SelectedFields { get; set; }
        public string SortingFields { get; set; }
        public string Title { get; set; }
    }
}
