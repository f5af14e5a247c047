namespace Atlas.ResponseModels
{
    public class HistoryCreateModel
    {
        public string EventType { get; set; }
        public string Module { get; set; }
        public int RecordId { get; set; }
    }
}
