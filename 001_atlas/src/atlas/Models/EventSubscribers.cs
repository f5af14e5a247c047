namespace atlas.Models
{
    public partial class EventSubscribers
    {
        public int Id { get; set; }
    }
}
