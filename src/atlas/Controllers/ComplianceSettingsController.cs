/*
 * Exposes compliance settings over HTTP under /api/compliance. Each action checks model binding,
 * calls the settings service (or the rollup service for the flat list), maps the result to
 * response models with AutoMapper and turns the outcome into a status code. Writes need the
 * Administrator or Maintainer role, while reads accept a wider set of roles, on top of the
 * class-wide sign-in requirement. Service exceptions are caught and become responses rather than
 * propagating. Database update failures become 404, validation failures become 400 with the
 * message, and, where caught, access denials become 403. Anything else is logged as an error and
 * returned as 400 with its message.
 */
using AutoMapper;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action here requires a signed-in user. Each action's own Roles attribute then narrows
    /// access further, and a user passes that check by holding any one of the comma-separated
    /// roles.
    /// </summary>
    [Authorize]
    [Route("/api/compliance")]
    public class ComplianceSettingsController : Controller
    {
        /// <summary>
        /// Handles creation, update, deletion, lookup and migration of settings, and is used by
        /// every action except the flat list endpoint.
        /// </summary>
        private readonly IComplianceSettingsService _complianceSettingsService;
        /// <summary>
        /// Used only by GetComplianceSettingsListItemsFlat.
        /// </summary>
        private readonly IComplianceRollupService _complianceRollupService;
        /// <summary>
        /// Converts service results into the response models sent to clients, except in the flat
        /// list action, which returns the rollup result as it is.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly ILogger<ComplianceSettingsController> _logger;

        public ComplianceSettingsController(IComplianceSettingsService complianceSettingsService, IComplianceRollupService complianceRollupService, IMapper mapper, ILogger<ComplianceSettingsController> logger)
        {
            _complianceSettingsService = complianceSettingsService;
            _complianceRollupService = complianceRollupService;
            _mapper = mapper;
            _logger = logger;
        }

        /// <summary>
        /// Create a new Compliance setting
        /// </summary>
        /// <param name="complianceSettingsCreateModel"></param>
        /// <returns>ComplianceSettings instance</returns>
        [HttpPost("settings")]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<ActionResult<ComplianceSettingsResponseModel>> CreateComplianceSettings([FromBody] ComplianceSettingsCreateModel complianceSettingsCreateModel)
        {
            // Checked before the try block, so a body that fails binding or data annotations is
            // answered with the ModelState errors and never reaches the service.
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                var complianceSettings = await _complianceSettingsService.CreateComplianceSetting(complianceSettingsCreateModel);

                // A null result from the service counts as a failed create and is answered with
                // 400, not 404.
                if (complianceSettings != null) return Ok(_mapper.Map<ComplianceSettingsResponseModel>(complianceSettings));

                return BadRequest("Could not create compliance settings");
            }
            catch (System.ComponentModel.DataAnnotations.ValidationException ex)
            {
                // Validation failures are logged at information level, not as errors. This catch
                // must come before the general Exception catch, which would otherwise take these
                // exceptions.
                _logger.LogInformation(ex, "Compliance settings validation failed in ComplianceSettingsController.Create");
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure is logged as an error, and its message is still sent back to
                // the caller in the 400 response.
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + "." + nameof(CreateComplianceSettings));
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Update an existing operation Compliance setting
        /// </summary>
        /// <param name="complianceSettingsUpdateModel"></param>
        /// <returns>ComplianceSettings instance</returns>
        [HttpPut("settings")]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<ActionResult<ComplianceSettingsResponseModel>> UpdateComplianceSettings([FromBody] ComplianceSettingsUpdateModel complianceSettingsUpdateModel)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                var complianceSettings = await _complianceSettingsService.UpdateComplianceSetting(complianceSettingsUpdateModel);

                if (complianceSettings != null) return Ok(_mapper.Map<ComplianceSettingsResponseModel>(complianceSettings));

                return BadRequest("Could not update compliance settings");
            }
            catch (DbUpdateException)
            {
                // Any DbUpdateException from the service is reported as 404 with no body and is
                // not logged.
                return NotFound();
            }
            catch (System.ComponentModel.DataAnnotations.ValidationException ex)
            {
                _logger.LogInformation(ex, "Compliance settings validation failed");
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + "." + nameof(UpdateComplianceSettings));
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Delete an existing operation Compliance setting
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Id of the deleted setting</returns>
        [HttpDelete("settings/{id}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<ActionResult<int>> DeleteComplianceSettings(int id)
        {
            // The id segment has no int route constraint, so a request such as settings/abc still
            // reaches this action. Binding then fails, and this check answers 400.
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                // This action and the list delete are excluded from the API description, so they
                // are left out of generated API documentation, although they still route normally.
                var deleted = await _complianceSettingsService.DeleteComplianceSetting(id);
                // On success the id is echoed as the response body, so a client deleting id 7
                // receives 7.
                if (deleted) return Ok(id);

                // A false result from the service means nothing was deleted, and it becomes 404.
                return NotFound();
            }
            catch (DbUpdateException)
            {
                return NotFound("Record not found in the database");
            }
            catch (UnauthorizedAccessException)
            {
                // An UnauthorizedAccessException from the service becomes 403 through Forbid, a
                // check separate from the role attribute above.
                return Forbid();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + "." + nameof(DeleteComplianceSettings));
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Delete an existing operation Compliance Setting List
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Id of the deleted list</returns>
        [HttpDelete("settings/list/{id}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<ActionResult<int>> DeleteComplianceSettingsList(int id)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                // Follows the same flow as the single setting delete, but removes a settings list
                // by its id through the service's list delete.
                var deleted = await _complianceSettingsService.DeleteComplianceSettingsList(id);
                if (deleted) return Ok(id);

                return NotFound();
            }
            catch (DbUpdateException)
            {
                return NotFound("Record not found in the database");
            }
            catch (UnauthorizedAccessException)
            {
                return Forbid();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + "." + nameof(DeleteComplianceSettingsList));
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Returns the compliance setting for the given id
        /// </summary>
        /// <param name="id">Compliance setting id</param>
        /// <returns>ComplianceSettings instance</returns>
        [HttpGet("settings/{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<ComplianceSettingsResponseModel>> FindComplianceSettings(int id)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                var complianceSettings = await _complianceSettingsService.GetComplianceSetting(id);
                // A missing setting gives 404 here, unlike the collection actions, which answer
                // with an empty list.
                if (complianceSettings is null) return NotFound();

                var complianceSettingsResponse = _mapper.Map<ComplianceSettingsResponseModel>(complianceSettings);

                return Ok(complianceSettingsResponse);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + "." + nameof(FindComplianceSettings));
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Returns the list of available compliance settings
        /// </summary>
        /// <returns>List of ComplianceSetting instances</returns>
        [HttpGet("settings")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<List<ComplianceSettingsResponseModel>>> GetComplianceSettings()
        {
            try
            {
                var complianceSettingsList = await _complianceSettingsService.GetComplianceSettings();
                // A null collection from the service is answered with 200 and an empty array, so
                // clients get no 404 for an empty set.
                if (complianceSettingsList is null) return Ok(new List<ComplianceSettingsResponseModel>());

                var complianceSettingsListResponse = _mapper.Map<List<ComplianceSettingsResponseModel>>(complianceSettingsList);

                return Ok(complianceSettingsListResponse);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + "." + nameof(FindComplianceSettings));
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Returns Compliance Settings List filtered by security plan and fieldId
        /// </summary>
        /// <returns>List of ComplianceSettingsList instances</returns>
        [HttpGet("settings/{securityPlanId}/{fieldId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<List<ComplianceSettingsListResponseModel>>> GetComplianceSettingListBySecurityPlan(int securityPlanId, string fieldId)
        {
            // securityPlanId is an int with no route constraint, so a non-numeric segment fails
            // binding and is rejected here with 400.
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                var complianceSettingsList = await _complianceSettingsService.GetComplianceSettingListBySecurityPlan(securityPlanId, fieldId);
                if (complianceSettingsList is null) return Ok(new List<ComplianceSettingsListResponseModel>());

                // Items are sorted ascending by Order before mapping. OrderBy is stable, so items
                // with orders 3, 1, 1 come back as the two 1s in their service order, followed by
                // 3.
                var complianceSettingsListResponse = _mapper.Map<List<ComplianceSettingsListResponseModel>>(complianceSettingsList.OrderBy(x => x.Order));

                return Ok(complianceSettingsListResponse);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + ".getComplianceSettingListBySecurityPlan");
                return BadRequest(ex.Message);
            }
        }
        /// <summary>
        /// Returns the default Compliance Settings List filtered by fieldId
        /// </summary>
        /// <returns>List of ComplianceSettingsList instances</returns>
        [HttpGet("settings/defaultSetting/{fieldId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<List<ComplianceSettingsListResponseModel>>> GetDefaultSettingListByFieldId(string fieldId)
        {
            // This action has no ModelState check. fieldId is a string, so the route value always
            // binds.
            try
            {
                var complianceSettingsList = await _complianceSettingsService.GetDefaultSettingListByFieldId(fieldId);
                if (complianceSettingsList is null) return Ok(new List<ComplianceSettingsListResponseModel>());

                // Sorted by Order in the same way as the security plan variant, so items with
                // equal Order keep the order the service gave them.
                var complianceSettingsListResponse = _mapper.Map<List<ComplianceSettingsListResponseModel>>(complianceSettingsList.OrderBy(x => x.Order));

                return Ok(complianceSettingsListResponse);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + ".getComplianceSettingListBySecurityPlan");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Returns Compliance Settings list
        /// </summary>
        /// <returns>List of ComplianceSettingsListResponseModel instances</returns>
        [HttpGet("settingsList")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<ComplianceSettingsListResponseModel>> GetComplianceSettingsListItemsFlat()
        {
            try
            {
                // Comes from the rollup service and is returned without AutoMapper mapping. A null
                // result becomes an empty list.
                var complianceSettingsListItems = await _complianceRollupService.GetComplianceSettingsListItemsFlat();

                return Ok(complianceSettingsListItems ?? new List<ComplianceSettingsListResponseModel>());
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + "." + nameof(GetComplianceSettingsListItemsFlat));
                return BadRequest(ex.Message);
            }
        }


        /// <summary>
        /// Returns the default compliance setting
        /// </summary>
        /// <returns>ComplianceSetting instance</returns>
        [HttpGet("settings/defaultSetting")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<ComplianceSettingsResponseModel>> GetDefaultSetting()
        {
            try
            {
                // Unlike FindComplianceSettings, there is no null check before mapping, so
                // whatever the service returns is mapped and passed to Ok.
                var complianceSetting = await _complianceSettingsService.GetDefaultSetting();
                var complianceSettingsResponse = _mapper.Map<ComplianceSettingsResponseModel>(complianceSetting);

                return Ok(complianceSettingsResponse);
            }
            catch (UnauthorizedAccessException)
            {
                return Forbid();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + "." + nameof(GetDefaultSetting));
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Migrates security plans to a new Compliance setting
        /// </summary>
        /// <param name="securityPlanIds"></param>
        /// <param name="newComplianceSettingId"></param>
        /// <param name="complianceSettingMigrationMappings"></param>
        /// <returns>True when the migration succeeded</returns>
        [HttpPut("migrate")]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<ActionResult<bool>> MigrateComplianceSettings(List<int> securityPlanIds, int newComplianceSettingId, [FromBody] List<ComplianceSettingMigrationMapping> complianceSettingMigrationMappings)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                // securityPlanIds and newComplianceSettingId carry no binding attribute, so they
                // are taken from route, query or form values, and only the mapping list is read
                // from the JSON body. For example,
                // ?securityPlanIds=4&securityPlanIds=9&newComplianceSettingId=2 asks the service
                // to move plans 4 and 9 to setting 2.
                bool migrated = await _complianceSettingsService.MigrateComplianceSetting(securityPlanIds, newComplianceSettingId, complianceSettingMigrationMappings);
                if (migrated) return Ok(migrated);

                // A false result from the service is reported as 400 with a fixed message instead
                // of exception details.
                return BadRequest("Could not migrate ssp");
            }
            catch (DbUpdateException)
            {
                return NotFound();
            }
            catch (System.ComponentModel.DataAnnotations.ValidationException ex)
            {
                // Logged at information level as an expected input problem. As in create and
                // update, this catch has to come before the general Exception catch.
                _logger.LogInformation(ex, "Compliance settings validation failed");
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in " + nameof(ComplianceSettingsController) + "." + nameof(MigrateComplianceSettings));
                return BadRequest(ex.Message);
            }
        }
    }
}
