using System.Net.Http.Headers;
using System.Text;
using Atlas.Launcher;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace atlas.Services
{
    /// <summary>
    /// Client of the Airflow REST API (v2): signs in, lists DAGs and their runs, triggers and
    /// deletes runs, pauses DAGs, reads logs and event logs, and keeps Airflow variables.
    /// </summary>
    public class AirflowService : IAirflowService
    {
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly ServiceLocator _serviceLocator;
        private readonly AirflowSettings _airflowSettings;

        public AirflowService(IHttpClientFactory httpClientFactory, IOptions<ServiceLocator> serviceLocator, IOptions<AirflowSettings> airflowSettings)
        {
            _httpClientFactory = httpClientFactory;
            _serviceLocator = serviceLocator.Value;
            _airflowSettings = airflowSettings.Value;
        }

        /// <summary>
        /// The fields of the form that triggers a DAG run.
        /// </summary>
        public class FormData
        {
            public string DagId { get; set; }
            public string JobName { get; set; }
            public string LogicalDate { get; set; }
            public string Note { get; set; }
            public string RequiredParams { get; set; }
            public string Cadence { get; set; }
            public string EndDate { get; set; }
        }

        public Task<AirflowConf> GetBasicAirflowConfig(CancellationToken cancellationToken = default)
        {
            var baseUrl = string.IsNullOrEmpty(_serviceLocator.AirFlow) || _serviceLocator.AirFlow.StartsWith("http", StringComparison.OrdinalIgnoreCase)
                ? _serviceLocator.AirFlow
                : $"http://{_serviceLocator.AirFlow}";
            return Task.FromResult(new AirflowConf
            {
                BaseUrl = baseUrl,
                ApiUrl = string.IsNullOrEmpty(baseUrl) ? null : $"{baseUrl}/api/v2",
                HasCredentials = !string.IsNullOrEmpty(_airflowSettings.Username) && !string.IsNullOrEmpty(_airflowSettings.Password)
            });
        }

        public NormalizedAirflowDag CompileNormalizedAirflowJobDAG(object dag, AirflowDagRunResponse dagRuns)
        {
            var source = dag as JToken ?? JToken.FromObject(dag);
            var normalized = source["dag_id"] != null
                ? new NormalizedAirflowDag
                {
                    DagId = (string)source["dag_id"],
                    DisplayName = (string)source["dag_display_name"] ?? (string)source["dag_id"],
                    Description = (string)source["description"],
                    IsPaused = (bool?)source["is_paused"] ?? false,
                    Tags = source["tags"]?.Select(t => t.Type == JTokenType.Object ? (string)t["name"] : (string)t).ToList() ?? new List<string>()
                }
                : source.ToObject<NormalizedAirflowDag>();

            normalized.DagRuns = dagRuns?.DagRuns ?? new List<AirflowDagRun>();
            var latest = normalized.DagRuns.OrderByDescending(r => r.LogicalDate ?? r.StartDate).FirstOrDefault();
            normalized.LastRunState = latest?.State;
            normalized.LastRunDate = latest?.LogicalDate ?? latest?.StartDate;
            return normalized;
        }

        /// <summary>
        /// Polls the run until Airflow reports it finished and returns its final state.
        /// </summary>
        public async Task<string> MonitorDagRun(HttpClient client, Uri dagUriToMonitor, CancellationToken cancellationToken = default)
        {
            while (true)
            {
                var response = await client.GetAsync(dagUriToMonitor, cancellationToken);
                response.EnsureSuccessStatusCode();
                var state = (string)JObject.Parse(await response.Content.ReadAsStringAsync(cancellationToken))["state"];
                if (state is "success" or "failed")
                {
                    return state;
                }
                await Task.Delay(TimeSpan.FromSeconds(5), cancellationToken);
            }
        }

        public async Task<List<NormalizedAirflowDag>> GetDagsList(string token, string airflowDomain, CancellationToken cancellationToken = default)
        {
            var response = await Send(HttpMethod.Get, token, new Uri($"{airflowDomain}/dags"), null, cancellationToken);
            response.EnsureSuccessStatusCode();
            var dags = JObject.Parse(await response.Content.ReadAsStringAsync(cancellationToken))["dags"] as JArray ?? new JArray();
            return dags.Select(dag => CompileNormalizedAirflowJobDAG(dag, null)).ToList();
        }

        /// <summary>
        /// Signs in to Airflow with the Base64 "user:password" credentials and returns the access
        /// token.
        /// </summary>
        public async Task<string> GetAccessToken(string credentials, string airflowDomain, CancellationToken cancellationToken = default)
        {
            var userPass = Encoding.ASCII.GetString(Convert.FromBase64String(credentials));
            var separator = userPass.IndexOf(':');
            var body = new JObject
            {
                ["username"] = separator < 0 ? userPass : userPass.Substring(0, separator),
                ["password"] = separator < 0 ? string.Empty : userPass.Substring(separator + 1)
            };
            var response = await Send(HttpMethod.Post, null, new Uri($"{airflowDomain}/auth/token"), body, cancellationToken);
            response.EnsureSuccessStatusCode();
            return (string)JObject.Parse(await response.Content.ReadAsStringAsync(cancellationToken))["access_token"];
        }

        /// <summary>
        /// Reads the runs of each DAG tagged with the group (every DAG when the group is empty).
        /// </summary>
        public async Task<List<NormalizedAirflowDag>> GetDagRuns(string dagGroup, List<NormalizedAirflowDag> dags, string token, string airflowDomain, CancellationToken cancellationToken = default)
        {
            var result = new List<NormalizedAirflowDag>();
            foreach (var dag in dags.Where(d => string.IsNullOrEmpty(dagGroup) || d.Tags.Contains(dagGroup)))
            {
                var response = await Send(HttpMethod.Get, token, new Uri($"{airflowDomain}/dags/{dag.DagId}/dagRuns?order_by=-logical_date"), null, cancellationToken);
                response.EnsureSuccessStatusCode();
                var runs = JsonConvert.DeserializeObject<AirflowDagRunResponse>(await response.Content.ReadAsStringAsync(cancellationToken));
                result.Add(CompileNormalizedAirflowJobDAG(JToken.FromObject(dag), runs));
            }
            return result;
        }

        public Task<HttpResponseMessage> TriggerAirFlowJob(string token, Uri airflowUrl, FormData formData, CancellationToken cancellationToken = default)
        {
            var conf = string.IsNullOrEmpty(formData.RequiredParams) ? new JObject() : JObject.Parse(formData.RequiredParams);
            if (!string.IsNullOrEmpty(formData.Cadence)) conf["cadence"] = formData.Cadence;
            if (!string.IsNullOrEmpty(formData.EndDate)) conf["end_date"] = formData.EndDate;
            var body = new JObject
            {
                ["dag_run_id"] = formData.JobName,
                ["logical_date"] = string.IsNullOrEmpty(formData.LogicalDate) ? null : formData.LogicalDate,
                ["note"] = formData.Note,
                ["conf"] = conf
            };
            return Send(HttpMethod.Post, token, airflowUrl, body, cancellationToken);
        }

        public Task<HttpResponseMessage> GetEventLogs(string token, Uri airflowUrl, CancellationToken cancellationToken = default) =>
            Send(HttpMethod.Get, token, airflowUrl, null, cancellationToken);

        public Task<HttpResponseMessage> DeleteAirflowDagRun(string token, Uri airflowUrl, CancellationToken cancellationToken = default) =>
            Send(HttpMethod.Delete, token, airflowUrl, null, cancellationToken);

        /// <summary>
        /// The log of every task instance of the run (airflowUrl is the API's /dags address).
        /// </summary>
        public async Task<List<string>> FetchDagLogs(string token, Uri airflowUrl, string dagId, string dagRunId, CancellationToken cancellationToken = default)
        {
            var runUrl = $"{airflowUrl.ToString().TrimEnd('/')}/{dagId}/dagRuns/{dagRunId}/taskInstances";
            var response = await Send(HttpMethod.Get, token, new Uri(runUrl), null, cancellationToken);
            response.EnsureSuccessStatusCode();
            var logs = new List<string>();
            var tasks = JObject.Parse(await response.Content.ReadAsStringAsync(cancellationToken))["task_instances"] as JArray ?? new JArray();
            foreach (var task in tasks)
            {
                var tryNumber = Math.Max((int?)task["try_number"] ?? 1, 1);
                var log = await Send(HttpMethod.Get, token, new Uri($"{runUrl}/{task["task_id"]}/logs/{tryNumber}?full_content=true"), null, cancellationToken);
                logs.Add(await log.Content.ReadAsStringAsync(cancellationToken));
            }
            return logs;
        }

        public Task<HttpResponseMessage> SwitchPauseDag(string token, Uri airflowUrl, bool currentPauseState, CancellationToken cancellationToken = default) =>
            Send(HttpMethod.Patch, token, airflowUrl, new JObject { ["is_paused"] = !currentPauseState }, cancellationToken);

        public Task<HttpResponseMessage> CreateAirflowVariable(string token, Uri airflowUrl, string description, string key, string value, CancellationToken cancellationToken = default) =>
            Send(HttpMethod.Post, token, airflowUrl, new JObject { ["key"] = key, ["value"] = value, ["description"] = description }, cancellationToken);

        public Task<HttpResponseMessage> GetAirflowVariable(string token, Uri airflowUrl, CancellationToken cancellationToken = default) =>
            Send(HttpMethod.Get, token, airflowUrl, null, cancellationToken);

        public Task<HttpResponseMessage> UpdateAirflowVariable(string token, Uri airflowUrl, string description, string key, string value, CancellationToken cancellationToken = default) =>
            Send(HttpMethod.Patch, token, airflowUrl, new JObject { ["key"] = key, ["value"] = value, ["description"] = description }, cancellationToken);

        public Task<HttpResponseMessage> DeleteAirflowVariable(string token, Uri airflowUrl, CancellationToken cancellationToken = default) =>
            Send(HttpMethod.Delete, token, airflowUrl, null, cancellationToken);

        private Task<HttpResponseMessage> Send(HttpMethod method, string token, Uri url, JObject body, CancellationToken cancellationToken)
        {
            var request = new HttpRequestMessage(method, url);
            if (!string.IsNullOrEmpty(token))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            if (body != null)
            {
                request.Content = new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json");
            }
            return _httpClientFactory.CreateClient(nameof(AirflowService)).SendAsync(request, cancellationToken);
        }
    }
}
