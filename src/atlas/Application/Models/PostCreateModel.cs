namespace Atlas.Application.Models
{
    public class PostCreateModel
    {
        public DateTime? EventDate { get; set; }
        public string EventType { get; set; }
        public string EventUserId { get; set; }
        public string Module { get; set; }
        public int RecordId { get; set; }
        public string Title { get; set; }
    }
}
