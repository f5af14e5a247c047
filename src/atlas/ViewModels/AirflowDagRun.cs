using Newtonsoft.Json;

namespace atlas.ViewModels
{
    /// <summary>
    /// One run of an Airflow DAG, named as the Airflow REST API names it.
    /// </summary>
    public class AirflowDagRun
    {
        [JsonProperty("dag_run_id")]
        public string DagRunId { get; set; }
        [JsonProperty("dag_id")]
        public string DagId { get; set; }
        [JsonProperty("state")]
        public string State { get; set; }
        [JsonProperty("logical_date")]
        public DateTime? LogicalDate { get; set; }
        [JsonProperty("start_date")]
        public DateTime? StartDate { get; set; }
        [JsonProperty("end_date")]
        public DateTime? EndDate { get; set; }
        [JsonProperty("note")]
        public string Note { get; set; }
    }
}
