using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using System.Text;
using System.Text.RegularExpressions;
using static atlas.Services.AirflowService;
using Atlas.Launcher;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Controller for Apache Airflow API to configure & manage DAGs
    /// </summary>
    [Route("/api/airflow")]
    public class AirflowController : Controller
    {
        /// <summary>
        /// The connection settings are read once, when the controller is built, and are reused by
        /// every action in the request.
        /// </summary>
        private readonly IAirflowService _airflowSvc;
        private readonly string base_url;
        private readonly string airflowDomain;
        private readonly string username;
        private readonly string password;
        public AirflowController(IAirflowService airflowService, IOptions<ServiceLocator> serviceLocator, IOptions<AirflowSettings> airflowSettings)
        {
            _airflowSvc = airflowService;

            //Ensure the base URL starts with the HTTP protocol.
            base_url = (serviceLocator.Value.AirFlow.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                       ? serviceLocator.Value.AirFlow
                       : $"http://{serviceLocator.Value.AirFlow}";
            airflowDomain = $"{base_url}/api/v2";

            username = airflowSettings.Value.Username;
            password = airflowSettings.Value.Password;
        }

        /// <summary>
        /// This returns a 400 result when the request model is invalid or the domain, username or
        /// password is empty. It returns null when the action may go on, so callers must check for
        /// null before continuing.
        /// </summary>
        private BadRequestObjectResult ValidateRequestAndEnvironment()
        {
            if (ModelState.IsValid is false)
            {
                return BadRequest(ModelState);
            }

            //verify domain & login details, return & throw a bad request error if any value is not passed
            var verificationFailed = string.IsNullOrEmpty(airflowDomain) || string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password);
            if (verificationFailed)
            {
                return BadRequest("Check for correct values of AirflowServiceName, AirflowUsername, AirflowPassword environment variables.");
            }
            return null;
        }
        /// <summary>
        /// This method is used to fetch the list of DAGs from the Airflow API.
        /// </summary>
        /// <returns></returns>
        [HttpGet("getDAGsList")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> GetDagsList(CancellationToken cancellationToken = default)
        {

            // verify input model
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            // This builds the Basic-style credential as Base64 of "username:password". For
            // example, "u:p" becomes "dTpw". ASCII encoding turns any non-ASCII character in the
            // credentials into "?" before encoding.
            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));

            //get the access token for making API calls
            var accessToken = await _airflowSvc.GetAccessToken(userPass, base_url, cancellationToken);
            try
            {
                var dagsList = await _airflowSvc.GetDagsList(accessToken, airflowDomain, cancellationToken);

                return Ok(dagsList);
            }
            catch
            {
                return BadRequest("Error connecting to Airflow. Unable to retrieve DAGs.");
            }
        }

        /// <summary>
        /// This method is used to fetch the latest DAG runs from the Airflow API.
        /// </summary>
        /// <param name="dagGroup">To identify the DAG Group; eg: DataQuality</param>
        /// <returns></returns>
        [HttpPost("getDAGRuns/{dagGroup}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]

        public async Task<IActionResult> GetDagRuns(string dagGroup, [FromBody] List<NormalizedAirflowDag> dags, CancellationToken cancellationToken = default)
        {
            // verify input model
            if (!ModelState.IsValid)
            {
                // ValidateRequestAndEnvironment checks ModelState too, so this first check only
                // returns earlier. The result is the same 400.
                return BadRequest(ModelState);
            }

            // verify input model
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));

            //get the access token for making API calls
            var accessToken = await _airflowSvc.GetAccessToken(userPass, base_url, cancellationToken);
            try
            {
                var dagsList = await _airflowSvc.GetDagRuns(dagGroup, dags, accessToken, airflowDomain, cancellationToken);

                return Ok(dagsList);
            }
            catch
            {
                return BadRequest("Error connecting to Airflow. Unable to retrieve DAGs.");
            }
        }

        /// <summary>
        /// Method to create new airflow job
        /// </summary>
        /// <param name="dagId">dagId is combination of all dag tasks</param>
        /// <param name="endDate">To indicate the end date when the job should be stopped</param>
        /// <param name="cadence">Represents how frequent job should be executed. Eg: Daily, Weekly, Monthly</param>
        /// <param name="logicalDate">Represents the current date&time</param>
        /// <param name="note">Represents any note for the job</param>
        /// <param name="requiredParams">Required Parameters; can hold multiple values with ";" separator. Eg: {"dagId1;", "dagId2"}</param>
        /// <param name="jobName">Should contain a name of the job; Eg: "Schema Extraction for HR"</param>
        /// <returns>id corresponding to the newly created airflow job</returns>
        [HttpPost("triggerAirFlowJob")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]

        public async Task<IActionResult> TriggerAirFlowJob([FromForm] string dagId, [FromForm] string jobName, [FromForm] string logicalDate, [FromForm] string note,
                                                           [FromForm] string requiredParams, [FromForm] string cadence, [FromForm] string endDate, CancellationToken cancellationToken = default)
        {
            //verify input model
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            // verify jobName. Job name must only contain alphanumeric characters, periods, underscores, tildes, colons, plus signs, hyphens and spaces.
            bool isValidJobName = Regex.IsMatch(jobName, @"^[A-Za-z0-9_.~:+\s-]+$", RegexOptions.None, TimeSpan.FromMilliseconds(100));
            if (isValidJobName is false)
            {
                return BadRequest($"Invalid job name. Job name must only contain alphanumeric characters, periods, underscores, tildes, colons, plus signs, hyphens and spaces.");
            }

            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));
            //get the access token for making API calls
            var accessToken = await _airflowSvc.GetAccessToken(userPass, base_url, cancellationToken);
            // dagId is put into the path as given, without escaping. Characters such as "/" or "?"
            // would change which endpoint is called.
            var url = new Uri($"{airflowDomain}/dags/{dagId}/dagRuns");

            FormData formData = new FormData()
            {
                LogicalDate = logicalDate,
                JobName = jobName,
                DagId = dagId,
                Cadence = cadence,
                Note = note,
                EndDate = endDate,
                RequiredParams = requiredParams
            };
            // Only jobName is checked. The other form fields go to the service unchanged and may
            // be null.
            var response = await _airflowSvc.TriggerAirFlowJob(accessToken, url, formData, cancellationToken);

            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync(cancellationToken);
                return Ok(content);
            }
            else
            {
                return BadRequest($"Request failed with status code: {response.StatusCode}");
            }
        }

        /// <summary>
        /// This method is used to pull event logs from the Airflow API
        /// </summary>
        /// <returns></returns>
        [HttpGet("getEventLogs")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]

        public async Task<IActionResult> GetEventLogs(CancellationToken cancellationToken = default)
        {
            // verify input model
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));

            //get the access token for making API calls
            var accessToken = await _airflowSvc.GetAccessToken(userPass, base_url, cancellationToken);
            // Returns the ten most recent event log entries, newest first, because of the
            // descending "-when" order.
            var url = new Uri($"{airflowDomain}/eventLogs?order_by=-when&limit=10");

            var response = await _airflowSvc.GetEventLogs(accessToken, url, cancellationToken);
            // Any non-success status from Airflow becomes a 400 here, including 404 and 401. The
            // original status code appears only in the message.
            var result = await DetermineAirflowResponse(response);

            return result;
        }

        /// <summary>
        /// Delete a specific Dag Run from an Airflow environment
        /// </summary>
        /// <param name="dagId">The Dag ID of the Dag that the Dag Run belongs to</param>
        /// <param name="dagRunId">The Dag Run ID of the Dag Run to delete</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The airflow response of the request to delete the Dag Run</returns>
        [HttpDelete("deleteDagRun/{dagId}/{dagRunId}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]

        public async Task<IActionResult> DeleteAirflowDagRun(string dagId, string dagRunId, CancellationToken cancellationToken = default)
        {
            // Verify the input model and environment
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));

            // Get the access token for making API calls
            var accessToken = await _airflowSvc.GetAccessToken(userPass, base_url, cancellationToken);
            // dagId and dagRunId are put into the path without escaping, so IDs that contain
            // reserved characters must already be encoded by the caller.
            var url = new Uri($"{airflowDomain}/dags/{dagId}/dagRuns/{dagRunId}");

            // Pass the generated Uri and access token to the service to perform the HTTP DELETE request
            var response = await _airflowSvc.DeleteAirflowDagRun(accessToken, url, cancellationToken);
            var result = await DetermineAirflowResponse(response);

            return result;
        }

        /// <summary>
        /// Fetch logs related to the specified DAG ID and DAG Run ID from an Airflow environment
        /// </summary>
        /// <param name="dagId">The DAG ID of the DAG for which to fetch logs</param>
        /// <param name="dagRunId">The DAG Run ID of the DAG Run for which to fetch logs</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The logs related to the specified DAG ID and DAG Run ID</returns>
        [HttpGet("getLogs/{dagId}/{dagRunId}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]

        public async Task<IActionResult> GetDagLogs(string dagId, string dagRunId, CancellationToken cancellationToken = default)
        {
            // Verify the input model and environment
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));

            // Get the access token for making API calls
            var accessToken = await _airflowSvc.GetAccessToken(userPass, base_url, cancellationToken);
            // Only the base "dags" URL is built here. The service receives dagId and dagRunId
            // separately so it can build the log URLs itself.
            var url = new Uri($"{airflowDomain}/dags");

            // Pass the generated Uris and access token to the service to perform the HTTP requests
            var dagLogs = await _airflowSvc.FetchDagLogs(accessToken, url, dagId, dagRunId, cancellationToken);

            // Unlike the other actions, this returns 200 with whatever the service produced and
            // does not look at the Airflow status.
            return Ok(dagLogs);
        }

        /// <summary>
        /// Switch the DAG pause state between true and false 
        /// </summary>
        /// <param name="dagId">DAG ID of the DAG to pause</param>
        /// <param name="currentPauseState">States whether the DAG is currently paused, which will be switched upon the method call</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The airflow response of the request to pause the specified dag</returns>
        [HttpPost("switchPauseAirFlowJob")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]

        public async Task<IActionResult> SwitchPauseDag([FromForm] string dagId, [FromForm] bool currentPauseState, CancellationToken cancellationToken = default)
        {
            // Verify the input model and environment
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));

            // Get the access token for making API calls
            var accessToken = await _airflowSvc.GetAccessToken(userPass, base_url, cancellationToken);
            var url = new Uri($"{airflowDomain}/dags/{dagId}");

            // Pass the generated Uri, access token and current pause state of the dag to the service to perform the HTTP Patch request
            var response = await _airflowSvc.SwitchPauseDag(accessToken, url, currentPauseState, cancellationToken);
            var result = await DetermineAirflowResponse(response);

            return result;
        }

        /// <summary>
        /// This method is used to create an airflow variable in the Airflow instance, it configures a key-value pair that can be accessed via SQL Generation
        /// </summary>
        /// <param name="description">The value for the airflow variable's description (optional)</param>
        /// <param name="key">The value for the airflow variable's key (unique & required)</param>
        /// <param name="value">The value for the airflow variable's value</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Informs the user about the success/failure of the airflow variable's creation</returns>
        [HttpPost("createAirflowVariable")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]

        public async Task<IActionResult> CreateAirflowVariable([FromForm] string description, [FromForm] string key, [FromForm] string value, CancellationToken cancellationToken = default)
        {
            // Verify the input model and environment
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));

            // Get the access token for making API calls
            var accessToken = await _airflowSvc.GetAccessToken(userPass, base_url, cancellationToken);
            var url = new Uri($"{airflowDomain}/variables");

            // Pass the generated Uri, access token, description, key and the value of the airflow variable to the service to perform the HTTP Post request
            var response = await _airflowSvc.CreateAirflowVariable(accessToken, url, description, key, value, cancellationToken);
            var result = await DetermineAirflowResponse(response);

            return result;
        }

        /// <summary>
        /// This method is used to fetch the value of an airflow variable 
        /// </summary>
        /// <param name="key">The value for the airflow variable's key (unique & required)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Informs the user about the success/failure of the airflow variable's retrieval</returns>
        [HttpGet("getAirflowVariable")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]

        public async Task<IActionResult> GetAirflowVariable(string key, CancellationToken cancellationToken = default)
        {
            // Verify the input model and environment
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));

            // Get the access token for making API calls
            var accessToken = await _airflowSvc.GetAccessToken(userPass, base_url, cancellationToken);
            var url = new Uri($"{airflowDomain}/variables/{key}");

            // Pass the generated Uri, access token and the key of the airflow variable to the service to perform the HTTP Get request
            var response = await _airflowSvc.GetAirflowVariable(accessToken, url, cancellationToken);
            var result = await DetermineAirflowResponse(response);

            return result;
        }

        /// <summary>
        /// This method is used to update an airflow variable in the Airflow instance
        /// </summary>
        /// <param name="description">The value for the airflow variable's description (optional)</param>
        /// <param name="key">The value for the airflow variable's key (unique & required)</param>
        /// <param name="value">The value for the airflow variable's value</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Informs the user about the success/failure of the airflow variable's update</returns>
        [HttpPost("updateAirflowVariable")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]

        public async Task<IActionResult> UpdateAirflowVariable([FromForm] string description, [FromForm] string key, [FromForm] string value, CancellationToken cancellationToken = default)
        {
            // Verify the input model and environment
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));

            // No access token is requested here. The Base64 credential is passed straight to the
            // service, unlike the create and get actions.
            var url = new Uri($"{airflowDomain}/variables/{key}");

            // Pass the encoded credentials, description, key, value and the generated Uri to the service to perform the HTTP Patch request
            var response = await _airflowSvc.UpdateAirflowVariable(userPass, url, description, key, value, cancellationToken);
            var result = await DetermineAirflowResponse(response);

            return result;
        }

        /// <summary>
        /// This method is used to delete an airflow variable in the Airflow instance
        /// </summary>
        /// <param name="key">The value for the airflow variable's key (unique & required)</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Informs the user about the success/failure of the airflow variable's deletion</returns>
        [HttpGet("deleteAirflowVariable")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]

        public async Task<IActionResult> DeleteAirflowVariable(string key, CancellationToken cancellationToken = default)
        {
            // Verify the input model and environment
            var validationResult = ValidateRequestAndEnvironment();
            if (validationResult is not null)
                return validationResult;

            var userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{username}:{password}"));

            // The key goes into the path without escaping, so a key that contains "/" would reach
            // a different endpoint.
            var url = new Uri($"{airflowDomain}/variables/{key}");

            // Pass the encoded credentials, key and the generated Uri to the service to perform the HTTP Delete request
            var response = await _airflowSvc.DeleteAirflowVariable(userPass, url, cancellationToken);
            var result = await DetermineAirflowResponse(response);

            return result;
        }


        //Method to return desired status messages from the Airflow API depending on what responses are returned by API responses.
        private async Task<IActionResult> DetermineAirflowResponse(HttpResponseMessage response)
        {
            //Assess whether response status code is a success or otherwise
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                return Ok(content);
            }
            else
            {
                return BadRequest($"Request failed with status code: {response.StatusCode}");
            }
        }
    }
}
