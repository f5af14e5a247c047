/*
 * Exposes create, update, delete, get-by-id and list operations for compliance rollups over HTTP
 * at /api/compliance/rollup. Each action passes its input to the injected rollup service, maps
 * what comes back to ComplianceRollupResponseModel with AutoMapper, and turns the outcome or any
 * exception into an HTTP result. Write actions need the Administrator or Maintainer role, while
 * the two reads accept a wider set of roles. The only state is the three injected dependencies;
 * nothing is kept between requests.
 */
using System.ComponentModel.DataAnnotations;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace Atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user, and each action's own role attribute narrows this
    /// further, so a request must pass both checks.
    /// </summary>
    [Authorize]
    [Route("/api/compliance/rollup")]
    public class ComplianceRollupController : Controller
    {
        private readonly IComplianceRollupService _complianceRollupService;
        private readonly IMapper _mapper;
        private readonly ILogger<ComplianceRollupController> _logger;

        /// <summary>
        /// The dependency injection container supplies all three dependencies.
        /// </summary>
        public ComplianceRollupController(IMapper mapper, ILogger<ComplianceRollupController> logger, IComplianceRollupService complianceRollupService)
        {
            _mapper = mapper;
            _logger = logger;
            _complianceRollupService = complianceRollupService;
        }

        [HttpPost("")]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<ActionResult<ComplianceRollupResponseModel>> CreateComplianceRollup([FromBody] ComplianceRollupCreateModel complianceRollupCreateModel)
        {
            // ModelState holds the body binding and data-annotation results, so invalid input
            // returns 400 with field-level errors before the service is called.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var newComplianceRollup = await _complianceRollupService.CreateComplianceRollup(complianceRollupCreateModel);
                // The service signals failure by returning null rather than throwing, and the
                // caller gets a plain 400 with a fixed message.
                if (newComplianceRollup is not null)
                {
                    return Ok(_mapper.Map<ComplianceRollupResponseModel>(newComplianceRollup));
                }

                return BadRequest("Could not create compliance rollup");
            }
            catch (ValidationException vex)
            {
                // Validation failures come from client input, so they are logged at information
                // level and their message goes back in a 400; any other exception is logged as an
                // error but still ends as a 400 carrying the exception message.
                _logger.LogInformation(vex, "Compliance rollup validation failed in ComplianceSettingsController.CreateComplianceRollup");
                return BadRequest(vex.Message);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ComplianceRollupController.Create");
                return BadRequest(e.Message);
            }
        }

        [HttpPut("")]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<ActionResult<ComplianceRollupResponseModel>> UpdateComplianceRollup([FromBody] ComplianceRollupUpdateModel complianceRollupUpdateModel)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // A null result here is reported as 400, not 404; only a DbUpdateException below
                // produces 404.
                var model = await _complianceRollupService.UpdateComplianceRollup(complianceRollupUpdateModel);
                if (model is not null)
                {
                    return Ok(_mapper.Map<ComplianceRollupResponseModel>(model));
                }

                return BadRequest("Could not update compliance rollup");
            }
            catch (DbUpdateException)
            {
                // A failed database save during update is reported as a missing record rather than
                // as a server error.
                return NotFound();
            }
            catch (ValidationException vex)
            {
                _logger.LogInformation(vex, "Compliance rollup validation failed");
                return BadRequest(vex.Message);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ComplianceRollupController.UpdateComplianceRollup");
                return BadRequest(e.Message);
            }
        }

        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<ActionResult<int>> DeleteComplianceRollup(int id)
        {
            try
            {
                // The service returns a bool, and false means nothing was deleted, so the caller
                // gets 404. On success the id is echoed back: DELETE /api/compliance/rollup/7
                // returns 200 with body 7.
                if (await _complianceRollupService.DeleteComplianceRollup(id))
                {
                    return Ok(id);
                }

                return (NotFound());
            }
            catch (DbUpdateException)
            {
                return NotFound("Record not found in the database");
            }
            catch (UnauthorizedAccessException)
            {
                // An UnauthorizedAccessException from the service becomes 403 through the
                // authentication scheme's forbid handling.
                return Forbid();
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ComplianceRollupController.DeleteComplianceRollup");
                return BadRequest(e.Message);
            }
        }

        [HttpGet("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<ComplianceRollupResponseModel>> FindComplianceRollup(int id)
        {
            try
            {
                var model = await _complianceRollupService.GetComplianceRollup(id);
                // A null from the service means no rollup has this id, so the caller gets 404 and
                // nothing is mapped.
                if (model is null)
                {
                    return NotFound();
                }

                var result = _mapper.Map<ComplianceRollupResponseModel>(model);

                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ComplianceRollupController.FindComplianceRollup");
                return BadRequest(e.Message);
            }
        }

        [HttpGet("")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<List<ComplianceRollupResponseModel>>> GetAllComplianceRollups()
        {
            try
            {
                var data = await _complianceRollupService.GetAllComplianceRollups();

                // The whole collection is mapped in one call, so an empty result comes back as 200
                // with an empty array.
                var result = _mapper.Map<List<ComplianceRollupResponseModel>>(data);

                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ComplianceRollupController.GetAllComplianceRollups");
                return BadRequest(e.Message);
            }
        }
    }
}
