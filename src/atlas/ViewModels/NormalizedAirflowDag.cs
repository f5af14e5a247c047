namespace atlas.ViewModels
{
    /// <summary>
    /// One Airflow DAG as the API hands it to the client: its id, name, description, tags, paused
    /// state and, once its runs are read, the runs and the state of the latest one.
    /// </summary>
    public class NormalizedAirflowDag
    {
        public string DagId { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public bool IsPaused { get; set; }
        public List<string> Tags { get; set; } = new();
        public string LastRunState { get; set; }
        public DateTime? LastRunDate { get; set; }
        public List<AirflowDagRun> DagRuns { get; set; } = new();
    }
}
