/*
 * Exposes control objectives over HTTP under /api/controlObjectives. Each action passes its route
 * value or request body to the injected control objective service, then uses AutoMapper to turn
 * the returned entity or list into ControlObjectiveResponseModel, which it returns with 200.
 * Exceptions from the service or the mapping are caught inside each action, so the caller gets 400
 * carrying the exception message instead of an unhandled error. The caller gets 404 when the
 * service returns null, or when a delete error mentions "not found". Read actions admit the
 * ReadOnly role, while create, update and delete leave it out.
 */
using System.ComponentModel.DataAnnotations;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Atlas.ResponseModels;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user. Each action's own Authorize attribute then narrows
    /// access further, and a caller must hold at least one of the roles it lists.
    /// </summary>
    [Authorize]
    [Route("/api/controlObjectives")]
    public class ControlObjectivesController : Controller
    {
        private readonly IMapper _mapper;
        private readonly ILogger<ControlObjectivesController> _logger;
        /// <summary>
        /// These are set once by the constructor. The controller keeps no other state, so each
        /// request depends only on these three services.
        /// </summary>
        private readonly IControlObjectiveService _controlObjService;

        public ControlObjectivesController(
            IControlObjectiveService controlObjService,
            IMapper mapper,
            ILogger<ControlObjectivesController> logger)
        {
            _controlObjService = controlObjService;
            _mapper = mapper;
            _logger = logger;
        }

        /// <summary>
        /// Both spellings of the catalog route reach this action. The :int constraint means a
        /// non-numeric segment does not match the route at all, so the action is never entered for
        /// it.
        /// </summary>
        [HttpGet]
        [Route("getByCatalog/{catalogId:int}/")]
        [Route("getByCatalogue/{catalogId:int}/")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<List<ControlObjectiveResponseModel>>> GetByCatalog(int catalogId)
        {
            try
            {
                var controlObjectives = await _controlObjService.GetByCatalog(catalogId);
                var controlObjResponses = _mapper.Map<List<ControlObjectiveResponseModel>>(controlObjectives);
                return Ok(controlObjResponses);
            }
            catch (Exception ex)
            {
                // The exception is logged at error level, and then its raw message is sent back as
                // the 400 body.
                _logger.LogError(ex, "Error in ControlObjectivesController.GetByCatalog", []);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// This action follows the same path as GetByCatalog, but it is keyed by control id.
        /// </summary>
        [HttpGet]
        [Route("getByControl/{controlId:int}/")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<List<ControlObjectiveResponseModel>>> GetByControl(int controlId)
        {
            try
            {
                var controlObjectives = await _controlObjService.GetByControl(controlId);
                var controlObjResponses = _mapper.Map<List<ControlObjectiveResponseModel>>(controlObjectives);
                return Ok(controlObjResponses);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlObjectivesController.GetByControl", []);
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<ControlObjectiveResponseModel>> Create([FromBody] ControlObjectiveCreationModel controlObjectiveToCreate)
        {
            try
            {
                // Data-annotation failures on the bound model return 400 with the per-field
                // ModelState errors before the service is called.
                if (!ModelState.IsValid)
                {
                    return BadRequest(ModelState);
                }
                var controlObjective = await _controlObjService.Create(controlObjectiveToCreate);
                var controlObjResponse = _mapper.Map<ControlObjectiveResponseModel>(controlObjective);
                return Ok(controlObjResponse);
            }
            catch (ValidationException ex)
            {
                // A ValidationException raised while creating is treated as bad input: it is
                // logged at information level only but still returns 400 with its message. This
                // catch has to stay above the general Exception catch, because C# rejects a
                // specific catch placed after a more general one.
                _logger.LogInformation(ex, "ControlObjective validation failed");
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlObjectivesController.Create", []);
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        [Route("/api/controlObjectives/batchCreate")]
        public async Task<ActionResult<List<ControlObjectiveResponseModel>>> BatchCreate([FromBody] List<ControlObjectiveCreationModel> models)
        {
            try
            {
                if (!ModelState.IsValid)
                {
                    return BadRequest(ModelState);
                }
                // The whole list goes to the service in one call. Any exception becomes one 400
                // for the entire request, with no per-item results.
                var controlObjectives = await _controlObjService.BatchCreate(models);
                var controlObjResponses = _mapper.Map<List<ControlObjectiveResponseModel>>(controlObjectives);
                return Ok(controlObjResponses);
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "ControlObjective validation failed");
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlObjectivesController.BatchCreate", []);
                return BadRequest(ex.Message);
            }
        }

        [HttpPut("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<ControlObjectiveResponseModel>> Update(int id, [FromBody] ControlObjectiveUpdateModel updatedControlObjective)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Only the body's Id is checked, and only for being positive; the route id is the one
            // handed to the service. For example, PUT /api/controlObjectives/5 with body Id 0 is
            // rejected here, while body Id 7 passes and the service is called with 5.
            if (updatedControlObjective.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            try
            {
                var modifiedControlObjective = await _controlObjService.Update(id, updatedControlObjective);
                // The service returning null for the route id is answered with 404 instead of
                // mapping a null entity.
                if (modifiedControlObjective == null)
                {
                    return NotFound($"Control objective with ID {id} not found.");
                }

                var controlObjResponse = _mapper.Map<ControlObjectiveResponseModel>(modifiedControlObjective);
                return Ok(controlObjResponse);
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "ControlObjective validation failed");
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlObjectivesController.Update", []);
                return BadRequest(ex.Message);
            }
        }

        [HttpDelete("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<int>> Delete(int id)
        {
            try
            {
                var result = await _controlObjService.Delete(id);
                // The int the service returns is passed through unchanged as the 200 body.
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlObjectivesController.Delete", []);
                // A missing record is recognised only from the exception text, ignoring case. A
                // message such as "Record Not Found" yields 404, and any other message yields 400.
                // The error is logged in both cases, because logging happens before this test.
                if (ex.Message.Contains("not found", StringComparison.InvariantCultureIgnoreCase))
                {
                    return NotFound($"Control objective with ID {id} not found.");
                }
                return BadRequest(ex.Message);
            }
        }

        [HttpGet("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<ControlObjectiveResponseModel>> Find(int id)
        {
            try
            {
                var controlObjective = await _controlObjService.Find(id);
                // A null lookup result becomes 404 naming the requested id, so the mapper is never
                // given null.
                if (controlObjective == null)
                {
                    return NotFound($"Control objective with ID {id} not found.");
                }
                var controlObjResponse = _mapper.Map<ControlObjectiveResponseModel>(controlObjective);
                return Ok(controlObjResponse);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlObjectivesController.Find", []);
                return BadRequest(ex.Message);
            }
        }
    }
}
