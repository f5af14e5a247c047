namespace Atlas.Application.Models
{
    public class EventCreateModel
    {
        public string Description { get; set; }
        public DateTime? EventDate { get; set; }
        public string EventType { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string Title { get; set; }
    }
}
