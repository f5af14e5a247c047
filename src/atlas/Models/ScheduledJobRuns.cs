namespace atlas.Models
{
    public partial class ScheduledJobRuns
    {
        public int Id { get; set; }
        public string JobName { get; set; }
        public DateTime TimeStarted { get; set; }
        public bool IsRunning { get; set; }
        public DateTime? TimeEnded { get; set; }
        public bool HadError { get; set; }
    }
}
