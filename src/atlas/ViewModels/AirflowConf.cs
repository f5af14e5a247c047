namespace atlas.ViewModels
{
    /// <summary>
    /// The basic Airflow settings the API runs with: where Airflow is and whether it can sign in.
    /// </summary>
    public class AirflowConf
    {
        public string BaseUrl { get; set; }
        public string ApiUrl { get; set; }
        public bool HasCredentials { get; set; }
    }
}
