using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace Atlas.ServiceContracts
{
    /// <summary>
    /// Provides methods for interacting with Airflow, a workflow automation platform.
    /// </summary>
    public interface IAirflowService
    {
        /// <summary>
        /// Retrieves the basic Airflow configuration settings as an Atlas-specific object.
        /// </summary>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>
        /// An instance of Atlas.ValueTypes.AirflowConf, containing the basic configuration settings.
        /// </returns>
        Task<AirflowConf> GetBasicAirflowConfig(CancellationToken cancellationToken = default);

        /// <summary>
        /// Compiles and returns a normalized version of an Airflow DAG, taking into account any associated DAG runs.
        /// </summary>
        /// <param name="dag">An Airflow DAG object</param>
        /// <param name="dagRuns">Any associated DAG runs for the DAG</param>
        /// <returns>
        /// An instance of Atlas.ValueTypes.NormalizedAirflowDag, representing a normalized version of the input DAG.
        /// </returns>
        NormalizedAirflowDag CompileNormalizedAirflowJobDAG(object dag, AirflowDagRunResponse dagRuns);

        /// <summary>
        /// Monitors a DAG run until it either succeeds or fails.
        /// </summary>
        /// <param name="client">An HTTP client instance to use for sending requests to Airflow.</param>
        /// <param name="dagUriToMonitor">The URI of the DAG run to monitor.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>A task that represents the asynchronous state check operation and returns a string describing the final state of the DAG run.</returns>
        Task<string> MonitorDagRun(HttpClient client, System.Uri dagUriToMonitor, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves a list of normalized DAGs from the specified Airflow instance.
        /// </summary>
        /// <param name="token">The JWT access token.</param>
        /// <param name="airflowDomain">The base domain of the Airflow instance.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>A task that represents the asynchronous list retrieval operation and returns a list of Atlas.ValueTypes.NormalizedAirflowDag.</returns>
        Task<List<NormalizedAirflowDag>> GetDagsList(string token, string airflowDomain, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets an access token for Airflow based on the provided credentials and domain.
        /// </summary>
        /// <param name="credentials">The credentials.</param>
        /// <param name="airflowDomain">The Airflow domain.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>The access token.</returns>
        Task<string> GetAccessToken(string credentials, string airflowDomain, CancellationToken cancellationToken = default);


        /// <summary>
        /// Retrieves a list of normalized DAG runs from the specified Airflow instance.
        /// </summary>
        /// <param name="dagGroup">The DAG group.</param>
        /// <param name="dags">The normalized DAGs.</param>
        /// <param name="token">The authorization token.</param>
        /// <param name="airflowDomain">The Airflow domain.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>A task representing the asynchronous operation that returns a list of normalized DAG runs.</returns>
        Task<List<NormalizedAirflowDag>> GetDagRuns(string dagGroup, List<NormalizedAirflowDag> dags, string token, string airflowDomain, CancellationToken cancellationToken = default);

        /// <summary>
        /// Triggers a new Airflow job run.
        /// </summary>
        /// <param name="token">Jwt access token.</param>
        /// <param name="airflowUrl">The Url of the associated Airflow resource.</param>
        /// <param name="formData">The formData.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>The <see cref="HttpResponseMessage"/>.</returns>
        Task<HttpResponseMessage> TriggerAirFlowJob(string token, System.Uri airflowUrl,
            atlas.Services.AirflowService.FormData formData, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves event logs for all recent airflow job runs.
        /// </summary>
        /// <param name="token">The Jwt access token.</param>
        /// <param name="airflowUrl">The url of the associated Airflow resource.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>The <see cref="HttpResponseMessage"/>.</returns>
        Task<HttpResponseMessage> GetEventLogs(string token, System.Uri airflowUrl, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes an airflow job run from the Airflow api.
        /// </summary>
        /// <param name="token">The Jwt access token.</param>
        /// <param name="airflowUrl">The url of the associated airflow resource.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>The <see cref="HttpResponseMessage"/>.</returns>
        Task<HttpResponseMessage> DeleteAirflowDagRun(string token, System.Uri airflowUrl, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the logs associated with a specific Airflow DAG and DAG run.
        /// </summary>
        /// <param name="token">The Jwt access token.</param>
        /// <param name="airflowUrl">The base Url for the associated Airflow resource.</param>
        /// <param name="dagId">The DAG ID.</param>
        /// <param name="dagRunId">The associated DAG run ID.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>A list of log entries, with each entry enumerated on a new line.</returns>
        Task<List<string>> FetchDagLogs(string token, System.Uri airflowUrl, string dagId, string dagRunId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Switches the pause state of a DAG.
        /// </summary>
        /// <param name="token">The JWT access token.</param>
        /// <param name="airflowUrl">The base url of the associated airflow resource.</param>
        /// <param name="currentPauseState">The current state of the pause state.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>The <see cref="HttpResponseMessage"/></returns>
        Task<HttpResponseMessage> SwitchPauseDag(string token, System.Uri airflowUrl, bool currentPauseState, CancellationToken cancellationToken = default);

        /// <summary>
        /// Creates a new airflow variable.
        /// </summary>
        /// <param name="token">The JWT access token.</param>
        /// <param name="airflowUrl">The url of the associated Airflow resource.</param>
        /// <param name="description">The description of the airflow variable.</param>
        /// <param name="key">The key of the airflow variable.</param>
        /// <param name="value">The value of the airflow variable</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>The <see cref="HttpResponseMessage"/></returns>
        Task<HttpResponseMessage> CreateAirflowVariable(string token, System.Uri airflowUrl, string description,
            string key, string value, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves an airflow variable.
        /// </summary>
        /// <param name="token">The JWT access token.</param>
        /// <param name="airflowUrl">The url of the associated airflow resource.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>The <see cref="HttpResponseMessage"/>.</returns>
        Task<HttpResponseMessage> GetAirflowVariable(string token, System.Uri airflowUrl, CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates an existing airflow variable.
        /// </summary>
        /// <param name="token">The JWT access token.</param>
        /// <param name="airflowUrl">The url of the associated airflow resource.</param>
        /// <param name="description">The description of the airflow variable.</param>
        /// <param name="key">The key of the airflow variable.</param>
        /// <param name="value">The value of the airflow variable.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>The <see cref="HttpResponseMessage"/></returns>
        Task<HttpResponseMessage> UpdateAirflowVariable(string token, System.Uri airflowUrl, string description,
            string key, string value, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes an existing Airflow variable.
        /// </summary>
        /// <param name="token">The JWT access token.</param>
        /// <param name="airflowUrl">The url of the associated airflow resource.</param>
        /// <param name="cancellationToken">Token to allow for premature termination</param>
        /// <returns>The <see cref="HttpResponseMessage"/></returns>
        Task<HttpResponseMessage> DeleteAirflowVariable(string token, System.Uri airflowUrl, CancellationToken cancellationToken = default);
    }
}
