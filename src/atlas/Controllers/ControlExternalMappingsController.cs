/*
 * Exposes HTTP endpoints for reading, creating, batch-creating, updating and deleting control
 * external mappings, plus two per-plan summary queries. Each action follows the same path: reject
 * an invalid ModelState, call the injected IControlExternalMappingService, use AutoMapper to turn
 * the returned entities into response models where needed, and answer 200. Exceptions are logged
 * and returned as 400 carrying the raw exception message. Some null results and "not found"
 * failures become 404 instead. The only shared state is the three injected dependencies, and
 * actions can be called in any order.
 */
using AutoMapper;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using atlas.Models;

namespace Atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user, and each action's own Roles list narrows access
    /// further, since both attributes must pass. Read actions admit the ReadOnly role and write
    /// actions do not.
    /// </summary>
    [Authorize]
    [Route("/api/controlExternalMappings")]
    public class ControlExternalMappingsController(
        IControlExternalMappingService controlService,
        IMapper mapper,
        ILogger<ControlExternalMappingsController> logger) : Controller
    {
        /// <summary>
        /// The primary-constructor parameters are copied into readonly fields, so the actions use
        /// these fields rather than the parameters.
        /// </summary>
        private readonly IMapper _mapper = mapper;
        private readonly ILogger<ControlExternalMappingsController> _logger = logger;
        private readonly IControlExternalMappingService _controlService = controlService;

        /// <summary>
        /// Retrieves a list of control external mappings associated with a specific catalog.
        /// </summary>
        /// <param name="catalogId">The unique identifier of the catalog.</param>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getByCatalog/{catalogId:int}/")]
        [Route("getByCatalogue/{catalogId:int}/")]
        public async Task<ActionResult<List<ControlExternalMappingResponseModel>>> GetByCatalog(int catalogId)
        {
            // The route carries an ":int" constraint, so a non-numeric segment never reaches this
            // action. ModelState therefore rarely fails here, but the check keeps the shape every
            // action shares. Both the "Catalog" and "Catalogue" spellings of the route bind to the
            // same catalogId.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The service result is mapped as a whole list, and AutoMapper maps each element
                // in turn. An empty list from the service is returned as an empty list with 200,
                // not as 404.
                var response = await _controlService.GetByCatalog(catalogId);
                List<ControlExternalMappingResponseModel> responseModel = _mapper.Map<List<ControlExternalMappingResponseModel>>(response);
                return Ok(responseModel);
            }
            catch (Exception ex)
            {
                // Every failure, including ones caused by the server, is reported as 400 with
                // ex.Message as the body. The full exception goes only to the log.
                _logger.LogError(ex, "Error in ControlExternalMappingsController.GetByCatalog");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Retrieves a list of control external mappings associated with a specific control.
        /// </summary>
        /// <param name="controlId">The unique identifier of the control.</param>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getByControl/{controlId:int}/")]
        public async Task<ActionResult<List<ControlExternalMappingResponseModel>>> GetByControl(int controlId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // Uses the same list-mapping path as GetByCatalog, and it likewise has no 404
                // case: no matches gives 200 with an empty list.
                var response = await _controlService.GetByControl(controlId);
                List<ControlExternalMappingResponseModel> responseModel = _mapper.Map<List<ControlExternalMappingResponseModel>>(response);
                return Ok(responseModel);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlExternalMappingsController.GetByControl");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Retrieves a list of control external mappings associated with a specific control implementation.
        /// </summary>
        /// <param name="controlId">The unique identifier of the control.</param>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getByControlImplementation/{controlId:int}/")]
        public async Task<ActionResult<List<ControlExternalMappingResponseModel>>> GetByControlImplementation(int controlId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The route value named controlId is passed unchanged to the service's
                // GetByControlImplementation lookup. The way it is interpreted is left to the
                // service.
                var response = await _controlService.GetByControlImplementation(controlId);
                List<ControlExternalMappingResponseModel> responseModel = _mapper.Map<List<ControlExternalMappingResponseModel>>(response);
                return Ok(responseModel);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlExternalMappingsController.GetByControlImplementation");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Creates a new control external mapping using the provided model and returns the response model.
        /// </summary>
        /// <param name="controlMappingToCreate">The model containing the details of the control external mapping to create.</param>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<ControlExternalMappingResponseModel>> Create([FromBody] ControlExternalMappingCreationModel controlMappingToCreate)
        {
            // Create has no Route attribute of its own, so it answers POST on the controller's
            // base path /api/controlExternalMappings.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                if (!ModelState.IsValid)
                {
                    return BadRequest(ModelState);
                }

                // The service returns the stored entity, which is then mapped to the response
                // model. That way the client receives what was saved, not an echo of the request
                // body.
                controlExternalMappings response = await _controlService.Create(controlMappingToCreate);
                ControlExternalMappingResponseModel responseModel = _mapper.Map<ControlExternalMappingResponseModel>(response);
                return Ok(responseModel);
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "ControlExternalMapping validation failed");
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlExternalMappingsController.Create");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Batch creates multiple control external mappings.
        /// </summary>
        /// <param name="models">List of control external mapping creation models</param>
        /// <returns>List of created control external mappings</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        [Route("/api/ControlExternalMappings/batchCreate")]
        public async Task<ActionResult<List<ControlExternalMappingResponseModel>>> BatchCreate([FromBody] List<ControlExternalMappingCreationModel> models)
        {
            // The leading "/" on this action's route replaces the controller prefix instead of
            // adding to it. ASP.NET Core route matching ignores case by default, so the
            // differently cased path still sits under the same /api segment.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                if (!ModelState.IsValid)
                {
                    return BadRequest(ModelState);
                }

                // The whole list goes to the service in one call, and all created entities come
                // back together to be mapped. If the service throws, the client gets a single 400
                // for the batch.
                List<controlExternalMappings> response = await _controlService.BatchCreate(models);
                List<ControlExternalMappingResponseModel> responseModel = _mapper.Map<List<ControlExternalMappingResponseModel>>(response);
                return Ok(responseModel);
            }
            catch (ValidationException ex)
            {
                // Validation errors from the batch get the same Information-level log and 400
                // response as in Create.
                _logger.LogInformation(ex, "ControlExternalMapping validation failed");
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlExternalMappingsController.BatchCreate");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Updates an existing control external mapping with the specified ID using the provided model.
        /// </summary>
        /// <param name="id">The unique identifier of the control external mapping to update.</param>
        /// <param name="updatedControlExternalMapping">The model containing the updated control external mapping details.</param>
        [HttpPut("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<ControlExternalMappingResponseModel>> Update(int id, [FromBody] ControlExternalMappingUpdateModel updatedControlExternalMapping)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Only the body's Id is checked for range here, while the route id is what the service
            // receives as the key. For example, a body with Id 0 returns 400 before the service is
            // called, whatever the route id is.
            if (updatedControlExternalMapping.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            try
            {
                controlExternalMappings response = await _controlService.Update(id, updatedControlExternalMapping);
                // A null result from the service means no record matched, and it becomes 404 with
                // the route id in the message. Any other result is mapped and returned.
                if (response is null)
                {
                    return NotFound($"Control external mapping with ID {id} not found.");
                }

                ControlExternalMappingResponseModel responseModel = _mapper.Map<ControlExternalMappingResponseModel>(response);
                return Ok(responseModel);
            }
            catch (ValidationException ex)
            {
                // Update's validation path matches Create's: Information-level logging and a 400
                // carrying the exception message.
                _logger.LogInformation(ex, "ControlExternalMapping validation failed");
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlExternalMappingsController.Update");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Deletes a control external mapping with the specified ID and returns the number of records affected.
        /// </summary>
        /// <param name="id">The unique identifier of the control external mapping to delete.</param>
        [HttpDelete("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<int>> Delete(int id)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The service returns a count as an int, and it is sent back to the client
                // unchanged.
                var response = await _controlService.Delete(id);
                return Ok(response);
            }
            catch (Exception ex)
            {
                // Logging runs before the not-found check, so a missing record is also logged at
                // Error level.
                _logger.LogError(ex, "Error in ControlExternalMappingsController.Delete");
                // Failures are told apart only by their message text, using an invariant-culture,
                // case-insensitive substring match. For example, "Mapping Not Found" yields 404,
                // while "Database timeout" yields 400 with that message.
                if (ex.Message.Contains("not found", StringComparison.InvariantCultureIgnoreCase))
                {
                    return NotFound($"control external mapping with ID {id} not found.");
                }

                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Retrieves a control external mapping with the specified ID and returns its response model.
        /// </summary>
        /// <param name="id">The unique identifier of the control external mapping to retrieve.</param>
        [HttpGet("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<ControlExternalMappingResponseModel>> Find(int id)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // Find declares the service result as nullable, and null is the not-found signal
                // handled just below.
                controlExternalMappings? response = await _controlService.Find(id);
                // Only a null entity gives 404 here. Exceptions from the lookup still become 400.
                if (response is null)
                {
                    return NotFound($"control external mapping with ID {id} not found.");
                }

                ControlExternalMappingResponseModel responseModel = _mapper.Map<ControlExternalMappingResponseModel>(response);
                return Ok(responseModel);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlExternalMappingsController.Find");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Gets the number of reviewed and needs review Mappings for a given SSP
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getMappingCountsByStatus/{id:int}/")]
        public async Task<ActionResult<List<ExternalMappingResponseModel>>> GetMappingCountsByStatus(int id)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // This result is already a list of response models, so no AutoMapper step is
                // needed. Unlike GetImpactAcrossExternalMappings, a null result is not turned into
                // 404; it is passed to Ok unchanged.
                List<ExternalMappingResponseModel>? response = await _controlService.GetMappingCountsByStatus(id);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlExternalMappingsController.GetMappingCountsByStatus");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Gets the impact across external mappings for an SSP
        /// </summary>
        /// <param name="id">The system security plan ID</param>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getImpactAcrossExternalMappings/{id:int}/")]
        public async Task<ActionResult<List<ExternalMappingImpactModel>>> GetImpactAcrossExternalMappings(int id)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                List<ExternalMappingImpactModel>? response = await _controlService.GetImpactAcrossExternalMappings(id);

                // A null from the service gives 404 with the plan id in the message. An empty list
                // is not null, so it still returns 200.
                if (response == null)
                {
                    return NotFound($"No controls or mappings found for SSP with ID {id}.");
                }

                return Ok(response);
            }
            catch (Exception ex)
            {
                // Any exception from the impact query is logged at Error level and returned as 400
                // with its message, the same as the other read actions.
                _logger.LogError(ex, "Error in ControlExternalMappingsController.GetImpactAcrossExternalMappings");
                return BadRequest(ex.Message);
            }
        }
    }
}
