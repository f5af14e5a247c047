/*
 * One row of a report list: title, chart type, module, creator's user name and creation date as a
 * string.
 */
namespace Atlas.ResponseModels
{
    public class ReportSummaryResponseModel
    {
        public string ChartType { get; set; }
        public string CreatedByUserName { get; set; }
        public string DateCreated { get; set; }
        public int Id { get; set; }
        public string ModuleName { get; set; }
        public string Title { get; set; }
    }
}
