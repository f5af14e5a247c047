namespace Atlas.Application.Models
{
    public class ReportGroupingTypeModel
    {
        public string AggregateBy { get; set; }
        public string Aggregator { get; set; }
        public string GroupBy { get; set; }
    }
}
