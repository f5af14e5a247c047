namespace Atlas.Application.Models
{
    public class EventUpdateModel
    {
        public string Description { get; set; }
        public DateTime? EventDate { get; set; }
        public string EventType { get; set; }
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
