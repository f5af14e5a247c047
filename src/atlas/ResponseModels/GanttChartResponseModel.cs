namespace Atlas.ResponseModels
{
    public class GanttChartResponseModel
    {
        public int CompletedCount { get; set; }
        public int DueLaterCount { get; set; }
        public int DueSoonCount { get; set; }
        public int OverdueCount { get; set; }
        public int TotalRecords { get; set; }
    }
}
