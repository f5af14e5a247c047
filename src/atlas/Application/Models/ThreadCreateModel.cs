namespace Atlas.Application.Models
{
    public class ThreadCreateModel
    {
        public string Comment { get; set; }
        public int? PostId { get; set; }
        public DateTime? ThreadDate { get; set; }
    }
}
