using Newtonsoft.Json;

namespace atlas.ViewModels
{
    /// <summary>
    /// Airflow's answer to a list of DAG runs (GET /dags/{dag_id}/dagRuns).
    /// </summary>
    public class AirflowDagRunResponse
    {
        [JsonProperty("dag_runs")]
        public List<AirflowDagRun> DagRuns { get; set; } = new();

        [JsonProperty("total_entries")]
        public int TotalEntries { get; set; }
    }
}
