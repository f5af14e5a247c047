namespace atlas.Models
{
    public partial class ScheduledJobRuns
    {
        public int Id { get; set; }
    }
}
