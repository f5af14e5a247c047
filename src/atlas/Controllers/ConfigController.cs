/*
 * Serves the system configuration over HTTP under /api/config: reading and updating the stored
 * config record, replacing and decoding its license key, reporting setup status and user count,
 * running log indexing and purging, and serving tenant color themes, client settings and feature
 * flags. Each action hands its work to the injected config or user service and turns the outcome
 * into an HTTP status, usually 404 for a missing or empty result and 400 for failed validation or
 * a caught exception. The update actions first resolve the caller's user id from the signed-in
 * user name and pass it to the service with the change. Two theme actions read the same seed JSON
 * file as the default baseline.
 */
using atlas.Models;
using Newtonsoft.Json;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using MassTransit.Internals;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.FeatureManagement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Atlas.Launcher;

namespace atlas.Controllers
{
    /// <summary>
    /// controls access to the  config
    /// </summary>
    [Route("/api/config")]
    [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
    public class ConfigController : Controller
    {
        /// <summary>
        /// Injected services; the config service does the config, license, log and theme work, and
        /// the user service maps the signed-in user name to ids, tenant and counts.
        /// </summary>
        private readonly ILogger<ConfigController> _logger;
        private readonly IConfigService _configService;
        private readonly IUserService _userService;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="configService"></param>
        public ConfigController(ILogger<ConfigController> logger, IConfigService configService, IUserService userSvc)
        {
            // Only the three services are stored; mappers, options and the feature manager are
            // injected per action through FromServices instead.
            _logger = logger;
            _configService = configService;
            _userService = userSvc;
        }

        /// <summary>
        /// updates the config
        /// </summary>
        /// <param name="id"></param>
        /// <param name="configUpdate"></param>
        /// <returns></returns>
        [HttpPut("{id}")]
        [Obsolete("This endpoint should no longer be used. Please use the new endpoint that uses only the model for the update.")]
        [Authorize(Roles = "GlobalAdmin")]
        public async Task<ActionResult<bool>> Update(int id, [FromBody] ConfigUpdateModel configUpdate)
        {
            // The route id is not used; the body's own Id is what the shared update path checks,
            // so a caller sending id 5 in the route and Id 7 in the body updates record 7.
            return await Update(configUpdate); // just execute new function for now.
        }

        /// <summary>
        /// updates the config
        /// </summary>
        /// <param name="configUpdate"></param>
        /// <returns></returns>
        [HttpPut]
        [Authorize(Roles = "GlobalAdmin")]
        public async Task<ActionResult<bool>> Update([FromBody] ConfigUpdateModel configUpdate)
        {
            // Binding or data-annotation errors on the body are returned as-is before any license
            // check runs.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The license check runs first, but an invalid Id below replaces its message, so with
            // both problems the caller only sees the Id error.
            string error = _configService.ValidateLicense(configUpdate.LicenseKey, configUpdate.UUID);

            //check for valid id
            if (configUpdate.Id <= 0) error = "Invalid ID provided for updating the record.";

            // Any non-empty message from either check means the update never reaches the service.
            if (error == string.Empty)
            {
                // The user id is looked up before the update so the service can record who made
                // the change; a null result from the service is treated as no matching record.
                var result = await _configService.Update(await _userService.GetUserIdByUserName(User.Identity.Name), configUpdate);
                if (result == null)
                    return NotFound();
                return Ok(true);
            }
            return BadRequest(error);
        }

        /// <summary>
        /// gets the license , puts into a string type and encrypts before returning as a string type, code->model
        /// </summary>
        /// <param name="licenseConfig"></param>
        /// <returns></returns>
        [HttpPost("/api/config/encrypt")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<ActionResult<LicenseConfig>> LicenseUpdate([FromBody] LicenseConfig licenseConfig)
        {
            // Rejects a body that failed model binding before the stored config is touched.
            if (!ModelState.IsValid)
            {
                _logger.LogWarning("Bad Request");
                return BadRequest(ModelState);
            }

            var result = await _configService.Find();
            if (result != null)
            {
                // The caller must present both the currently stored license key, as original, and
                // the stored UUID, as guid; a mismatch on either yields 403 rather than 404.
                if (result.LicenseKey == licenseConfig.original && result.UUID == licenseConfig.guid)
                {
                    //create the ui update object for the existing system config
                    var configUpdate = new ConfigUpdateModel() { Id = result.Id, UUID = result.UUID, Domain = result.Domain, LicenseKey = licenseConfig.encrypted, LogRetention = result.LogRetention };

                    // Only Id, UUID, Domain, LicenseKey and LogRetention are set on the update
                    // model; all but the key are copied from the stored record, so the new
                    // encrypted key replaces the old one and the rest stays as it was.
                    if ((await _configService.Update(await _userService.GetUserIdByUserName(User.Identity.Name), configUpdate)) == null)
                        return NotFound();
                    // Echoes the submitted body back on success, not the stored record.
                    return Ok(licenseConfig);
                }
                else
                {
                    return Forbid();
                }
            }
            // Reached only when no config record exists.
            return NotFound();
        }

        /// <summary>
        /// is the config setup, code version
        /// </summary>
        /// <returns></returns>
        [Authorize(Roles = "GlobalAdmin")]
        [HttpGet("/api/config/setup")]
        public async Task<ActionResult<ConfigSetupModel>> Setup()
        {
            // Any failure in the tenant lookup or the status check is logged and reported as a
            // generic 400.
            try
            {
                //get the current user's tenant id
                int tenantId = await _userService.GetUserTenantByUserName(User.Identity.Name);
                var response = await _configService.SetupCompletionStatus(tenantId);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in Config.Setup");
                return BadRequest("Error determining current setup");
            }
        }

        /// <summary>
        /// indexes the logs
        /// </summary>
        /// <returns></returns>
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        [HttpGet("/api/config/indexLogs")]
        public async Task<IActionResult> IndexLogs()
        {
            // The service reports success as a bool; false becomes 400, while an exception from
            // the service is not caught here.
            var result = await _configService.IndexLogs();
            if (result)
            {
                return Ok(true);
            }
            else
            {
                return BadRequest("Error in Config.IndexLogs");
            }
        }

        /// <summary>
        /// purges the logs per the config
        /// </summary>
        /// <returns></returns>
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        [HttpGet("/api/config/purgeLogs")]
        public async Task<IActionResult> PurgeLogs(int intDays)
        {
            // intDays comes from the query string; when it is absent, model binding leaves it at 0
            // and that value is passed on unchanged.
            var result = await _configService.PurgeLogs(intDays);
            if (result)
            {
                return Ok(true);
            }
            else
            {
                return BadRequest("Error in Config.PUrgeLogs");
            }
        }

        /// <summary>
        /// decrypts and returns license information, code->model
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/config/getLicense")]
        public async Task<ActionResult<LicenseResponseModel>> GetLicense()
        {
            // This action has no bound parameters, so the model state check only fails on binding
            // errors outside them.
            if (!ModelState.IsValid)
            {
                _logger.LogWarning("Bad Request, GetLicense");
                return BadRequest(ModelState);
            }

            try
            {
                // If no config exists, reading LicenseKey throws and the catch below returns 400;
                // a key that is not valid Base64 ends the same way.
                var result = await _configService.Find();
                byte[] data = Convert.FromBase64String(result.LicenseKey);
                var decodedString = Encoding.UTF8.GetString(data);
                // The key is plain Base64 of a semicolon-separated UTF-8 string, and exactly five
                // fields count as a valid license; four or six fields give 404.
                var parts = decodedString.Split(';');

                //check to make sure decrypt was successful
                if (parts.Length == 5)
                {
                    //put license data into the object, return

                    LicenseResponseModel license = new LicenseResponseModel()
                    {
                        LicenseType = parts[0],
                        Users = parts[1],
                        ExpirationDate = parts[2],
                        InstanceID = parts[3]
                    };
                    // Only the first four fields reach the response; the fifth is required for the
                    // count check but not returned.
                    return Ok(license);
                }
                else
                {
                    _logger.LogError("Bad license key. Unable to decrypt. Total parts: " + parts.Count().ToString());
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in Config.GetLicense");
                return BadRequest("Error in Config.GetLicense");
            }
        }

        /// <summary>
        /// returns the config object
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public async Task<ActionResult<ConfigResponseModel>?> Find([FromServices] IMapper mapper)
        {
            // The result stays null unless mapping succeeds; it is not used on the 404 or error
            // paths.
            ConfigResponseModel? result = null;
            try
            {
                var config = await _configService.Find();
                if (config != null)
                {
                    // AutoMapper turns the stored entity into the response model so internal
                    // fields are not returned directly.
                    result = mapper.Map<ConfigResponseModel>(config);
                    return Ok(result);
                }
                return NotFound();
            }
            catch (Exception ex)
            {
                result = null;
                _logger.LogError(ex, "Error in Config.Find");
                return BadRequest("Error in Config.Find");
            }
        }

        /// <summary>
        /// gets the total user count for this tenant
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/config/getTotalUserCount")]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public async Task<ActionResult<int>?> GetTotalUserCount()
        {
            try
            {
                // A count of zero is answered with 404 rather than Ok(0), so clients must treat
                // 404 as no users.
                int result = await _userService.GetUserCount();
                if (result > 0)
                {
                    return Ok(result);
                }
                return NotFound();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in GetUserCount");
                return BadRequest("Error in GetUserCount");
            }
        }

        /// <summary>
        /// gets the tenant color scheme
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/config/getTenantColorTheme")]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public async Task<ActionResult<TenantColorThemeResponseModel>?> GetTenantColorTheme([FromServices] IMapper mapper)
        {
            try
            {
                // Looked up by the signed-in user name; the service returns a list, and only its
                // first entry is mapped and returned.
                var colorTheme = await _configService.GetTenantColorTheme(User.Identity.Name);
                if (colorTheme == null || colorTheme.Count == 0)
                {
                    return NotFound();
                }
                return Ok(mapper.Map<TenantColorThemeResponseModel>(colorTheme[0]));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in GetTenantColorTheme");
                // The exception message is appended to the 400 body for this action and the theme
                // actions below.
                return BadRequest("Error in GetTenantColorTheme: " + ex.Message);
            }
        }
        /// <summary>
        /// gets the default tenant color theme from the seed directory, this is default color them 
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/config/getDefaultTenantColorTheme")]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public async Task<ActionResult<ColorThemeValidation>?> GetDefaultTenantColorTheme([FromServices] IMapper mapper)
        {
            try
            {
                // The relative path resolves against the process's current directory, so the seed
                // file must sit under Launcher/Seed there.
                string colorThemeSeedData = await System.IO.File.ReadAllTextAsync(Path.Combine( "Launcher", "Seed", "defaultColorTheme.json"));
                ColorThemeValidation colorTheme = JsonConvert.DeserializeObject<ColorThemeValidation>(colorThemeSeedData);
                // The deserialized seed is mapped to its own type, producing a separate copy for
                // the response.
                return Ok(mapper.Map<ColorThemeValidation>(colorTheme));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in GetDefaultTenantColorTheme");
                return BadRequest("Error in GetDefaultTenantColorTheme: " + ex.Message);
            }
        }
        /// <summary>
        /// returns the client environment variables
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/config/getClientEnvVars")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public Task<ActionResult<EnvironmentVariablesResponseModels>?> GetClientEnvVars(
           [FromServices] IOptions<CoreSettings> coreSettings
           )
        {            
            // No async work is done, so the settings are wrapped in a completed task to keep the
            // async signature.
            return Task.FromResult<ActionResult<EnvironmentVariablesResponseModels>?>(Ok( new EnvironmentVariablesResponseModels()
            {
                RegmlEnabledEnv = coreSettings.Value.RegmlEnabledEnv,
                RegmlUrlEnv = coreSettings.Value.RegmlUrlEnv,
                appInsightsConn = coreSettings.Value.AppInsightsConn,
            }));
        }
        /// <summary>
        /// updates the color theme
        /// </summary>
        /// <param name="themeJson"></param>
        /// <param name="mapper"></param>
        /// <returns></returns>
        [HttpPut("updateColorTheme")]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<ActionResult<TenantColorThemeResponseModel>?> UpdateColorTheme([FromBody] TenantColorThemeUpdateModel themeJson,[FromServices] IMapper mapper)
        {
            // A theme body that fails validation is rejected before the seed file is read.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            //get seed theme and serialize to ColorThemeValidation object to be sent to service
            string colorThemeSeedData = await System.IO.File.ReadAllTextAsync(Path.Combine("Launcher", "Seed", "defaultColorTheme.json"));
            // The seed theme is read outside the try block, so a missing or unreadable file is not
            // turned into a 400 by this action's catch.
            ColorThemeValidation baselineColorThemeValidationJson = JsonConvert.DeserializeObject<ColorThemeValidation>(colorThemeSeedData);  

            try { 
                // The service receives the user name for the tenant, the user id for the change
                // record, the requested theme and the seed baseline; a null result means there was
                // no theme to update.
                var currentColorTheme = await _configService.UpdateTenantColorTheme(User.Identity.Name, await _userService.GetUserIdByUserName(User.Identity.Name), themeJson, baselineColorThemeValidationJson);
                if (currentColorTheme != null)
                {
                    return Ok(mapper.Map<TenantColorThemeResponseModel>(currentColorTheme));
                }
                return NotFound();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in UpdateColorTheme");
                return BadRequest("Error in UpdateColorTheme: " + ex.Message);
            }
        }
        /// <summary>
        /// gets the features
        /// </summary>
        /// <param name="featureManager"></param>
        /// <returns></returns>
        [HttpGet("/api/config/GetFeatures")]
        public async Task<ActionResult<Dictionary<string, bool>>> GetFeatures([FromServices] IFeatureManager featureManager)
        {
            try
            {
                var featureFlags = new Dictionary<string, bool>();
                // The feature names arrive as an async stream and are collected into a list before
                // any flag is evaluated.
                var featureNames = await (featureManager.GetFeatureNamesAsync()).ToListAsync();

                foreach (var featureName in featureNames)
                {
                    // Each flag is evaluated in turn for the current request, and the indexer
                    // assignment keeps the last value if a name repeats.
                    bool isEnabled = await featureManager.IsEnabledAsync(featureName);
                    featureFlags[featureName] = isEnabled;
                }
                return Ok(featureFlags);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in Config.GetFeatures");
                return BadRequest("Error in Config.GetFeatures: " + ex.Message);
            }
        }
    }
}
