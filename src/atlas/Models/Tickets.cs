namespace atlas.Models
{
    public partial class Tickets
    {
        public int Id { get; set; }
        public string AssignedTo { get; set; }
        public DateTime? ClosedAt { get; set; }
        public DateTime? SlaTargetTime { get; set; }
    }
}
