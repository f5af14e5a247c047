namespace atlas.Models
{
    public partial class ControlSummaries
    {
        public int Id { get; set; }
    }
}
