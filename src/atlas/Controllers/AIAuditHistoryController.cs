/*
 * Serves AI audit history records over authenticated HTTP endpoints, passing each request to
 * IAiAuditHistoryService. Create, Update and Find map the service result to
 * AiAuditHistoryResponseModel with AutoMapper, while GetAllByParent returns the service result as
 * it is. Each action catches exceptions itself and turns them into status codes, most often a 400
 * carrying the exception message. The controller keeps no state of its own beyond the three
 * injected dependencies, so actions can be called in any order.
 */
using atlas.Models;
using AutoMapper;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Atlas.Application.Models;
using Atlas.Application.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace atlas.Controllers
{
    /// <summary>
    /// Controller class to handle api requests related to AI Audit History
    /// </summary>
    [Authorize]
    [Route("/api/aiAuditHistory")]
    public class AiAuditHistoryController : Controller
    {
        private readonly IMapper _mapper;
        private readonly Microsoft.Extensions.Logging.ILogger<AiAuditHistoryController> _logger;
        private readonly IAiAuditHistoryService _aiAuditHistoryService;
        /// <summary>
        /// All three dependencies come from dependency injection and are only stored here for the
        /// actions to use.
        /// </summary>
        public AiAuditHistoryController(IMapper mapper,
            IAiAuditHistoryService aiAuditHistoryService,
            Microsoft.Extensions.Logging.ILogger<AiAuditHistoryController> logger)
        {
            this._mapper = mapper;
            _logger = logger;
            _aiAuditHistoryService = aiAuditHistoryService;
        }
        /// <summary>
        /// Method to get all AI Audit History records by parent ID and module
        /// </summary>
        /// <param name="intID">Parent ID</param>
        /// <param name="strModule">Module Name</param>
        /// <returns>List of AiAuditHistoryResponseModel</returns>
        [HttpGet]
        [Route("/api/aiAuditHistory/getAllByParent/{intID}/{strModule}")]
        public async Task<ActionResult<List<Object>>> GetAllByParent(int intID, string strModule)
        {
            try
            {
                //call the service passing in required value for the module, id
                var auditHistory = await _aiAuditHistoryService.GetAllByParent(intID, strModule);
                // An empty result still returns 200, with a new empty list in place of the
                // service's collection. A null result would make Count() throw, and the catch
                // below turns that into a 400.
                if (auditHistory.Count() > 0)
                {
                    return Ok(auditHistory);
                }
                else
                {
                    return Ok(new List<AiAuditHistoryResponseModel>());
                }
            }
            catch (Exception e)
            {
                // Any failure, including one raised inside the service, is logged as an error and
                // then answered as a 400 whose body is the raw exception message.
                _logger.LogError(e, $"Error in AiAuditHIstoryController.GetAllByParent");
                return BadRequest($"{e.Message}");
            }
        }

        /// <summary>
        /// Method to create new Ai Audit History
        /// </summary>
        /// <param name="d">AI Audit History Model</param>
        /// <returns>AiAuditHistoryResponseModel</returns>
        [HttpPost]
        public async Task<ActionResult<AiAuditHistoryResponseModel>> Create([FromBody] AiAuditHistoryModel d)
        {
            // An invalid body returns 400 with the ModelState errors before the service is called,
            // so nothing is written.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                //return the newly created record
                var ins = await _aiAuditHistoryService.Create(d);
                var res = _mapper.Map<AiAuditHistoryResponseModel>(ins);
                return Ok(res);
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"Error in AiAuditHIstoryController.Create");
                return BadRequest($"{e.Message}");
            }
        }

        /// <summary>
        /// Updates the record with the given ID from the body. The exception type decides the
        /// status code, and the specific catches must stay ahead of the general Exception catch or
        /// they would never run.
        /// </summary>
        [HttpPut("{ID}")]
        public async Task<ActionResult<AiAuditHistoryResponseModel>> Update(
         int ID,
         [FromBody] AiAuditHistoryModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                //return the updated record
                var ins = await _aiAuditHistoryService.Update(ID, d);
                return Ok(_mapper.Map<AiAuditHistoryResponseModel>(ins));
            }
            catch (ValidationException ve)
            {
                // Validation failures are expected input errors, so they are logged at Information
                // level rather than Error.
                _logger.LogInformation(ve, "Record Validation failed");
                return BadRequest(ve.Message);
            }
            catch (ApplicationException ex)
            {
                _logger.LogInformation(ex, "Error when updating the record");
                // The match is an ordinal, case-sensitive Contains. For example, "Record not
                // found" gives 404, but "Record Not Found" gives 400.
                if (ex.Message.Contains("not found"))
                {
                    return NotFound(ex.Message);
                }
                else
                {
                    return BadRequest(ex.Message);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"Error in AiAuditHIstoryController.Update");
                return BadRequest($"{e.Message}");
            }
        }

        /// <summary>
        /// Method to find Ai Audit History by ID
        /// </summary>
        /// <param name="intID">ID</param>
        /// <returns>AiAuditHistoryResponseModel</returns>
        [HttpGet]
        [Route("/api/aiAuditHistory/find/{intID}")]
        public async Task<ActionResult<AiAuditHistoryResponseModel>> Find(int intID)
        {
            try
            {
                var ins = await _aiAuditHistoryService.Find(intID);

                // A missing record returns a 404 with no body and skips the mapping step.
                if (ins == null)
                {
                    return NotFound();
                }
                var res = _mapper.Map<AiAuditHistoryResponseModel>(ins);
                return Ok(res);
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"Error in AiAuditHIstoryController.Find");
                return BadRequest($"{e.Message}");
            }
        }

        /// <summary>
        /// Method to delete Ai Audit History
        /// </summary>
        /// <param name="ID">ID</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>int</returns>
        [HttpDelete("{ID}")]
        public async Task<ActionResult<int>> Delete(int ID, CancellationToken cancellationToken)
        {
            try
            {
                var result = await _aiAuditHistoryService.Delete(ID, cancellationToken);
                // The service reports success as a bool. True echoes the deleted ID back with 200,
                // and false returns 404.
                if (result)
                {
                    return Ok(ID);
                }
                else
                {
                    return NotFound();
                }
            }
            catch (Microsoft.EntityFrameworkCore.DbUpdateException ex)
            {
                var message = ex.Message;
                // Only this exact message becomes a 400. Every other DbUpdateException is reported
                // as 404 "Record not found" and is not logged.
                if (message == "Record Id not valid for update")
                {
                    return BadRequest("Invalid ID provided for deleting the record.");
                }
                else
                {
                    return NotFound("Record not found");
                }
            }
            catch (Exception e)
            {
                // Non-database failures, including cancellation through the token, fall through to
                // here and return 400 with the exception message.
                _logger.LogError(e, $"Error in AiAuditHIstoryController.Delete");
                return BadRequest($"{e.Message}");
            }

        }

    }
}
