namespace Atlas.ResponseModels
{
    /// <summary>
    /// One record the user last touched, with the number of such records (HistoryController's activity query).
    /// </summary>
    public class MyActivityResponseModel
    {
        public int Id { get; set; }
        public DateTime eventDate { get; set; }
        public string eventType { get; set; }
        public string module { get; set; }
        public string Title { get; set; }
        public int recordID { get; set; }
        public int TotalCount { get; set; }
    }
}
