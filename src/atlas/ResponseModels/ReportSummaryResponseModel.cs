namespace Atlas.ResponseModels
{
    public class ReportSummaryResponseModel
    {
        public string ChartType { get; set; }
        public string CreatedByUserName { get; set; }
        public DateTime DateCreated { get; set; }
        public int Id { get; set; }
        public string ModuleName { get; set; }
        public string Title { get; set; }
    }
}
