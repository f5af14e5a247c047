/*
 * Exposes evidence records over HTTP under /api/evidence: read, chart and filter queries, plus
 * create, update, delete and lookup by id. Every action hands its arguments straight to the
 * injected evidence service and turns the result or the thrown exception into a status code.
 * Create, Update and Find pass the service result through AutoMapper into an
 * EvidenceResponseModel, while the other actions return the service result as it comes. The class
 * has no [ApiController] attribute, so bad route or body values do not cause an automatic 400;
 * only Create and Update check ModelState themselves.
 */
using System.ComponentModel.DataAnnotations;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Task = System.Threading.Tasks.Task;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated caller, and a method-level Roles list narrows that
    /// further. Routes that start with "/" ignore this prefix, while relative ones such as "graph"
    /// are appended to it, giving /api/evidence/graph.
    /// </summary>
    [Authorize]
    [Route("/api/evidence")]
    public class EvidenceController : Controller
    {
        /// <summary>
        /// Does all data access and business rules; this controller only maps outcomes to HTTP
        /// responses.
        /// </summary>
        private readonly IEvidenceService _evidenceService;
        private readonly IMapper _mapper;
        /// <summary>
        /// Used only by Delete, to work out whether the caller is an Administrator.
        /// </summary>
        private readonly IUserService _userSvc;
        private readonly ILogger<EvidenceController> _logger;

        public EvidenceController(IEvidenceService evidenceService, IMapper mapper, IUserService userSvc, ILogger<EvidenceController> logger)
        {
            _evidenceService = evidenceService;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
        }

        /// <summary>
        /// The Roles string is split on commas and any single listed role grants access. The read
        /// endpoints that use this list include ReadOnly.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpGet]
        [Route("/api/evidence/getCount")]
        public async Task<ActionResult<int>> GetCount()
        {
            // All read endpoints use this pattern: any exception becomes a 400 whose body is the
            // exception message, and only the message is logged, not the stack trace.
            try
            {
                var result = await _evidenceService.GetCount();
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// The SearchModel body is passed through unchanged, and its result shape is whatever the
        /// service builds.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpPost]
        [Route("graph")]
        public async Task<ActionResult<object>> Graph([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            try
            {
                var result = await _evidenceService.Graph(s);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Without [ApiController], a non-numeric year segment does not reject the request: binding
        /// fails, year stays 0 and the service is still called.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpGet]
        [Route("graphByDate/{strGroupBy}/{year}")]
        public async Task<object> GraphByDate(string strGroupBy, int year)
        {
            try
            {
                var result = await _evidenceService.GraphByDate(strGroupBy, year);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpGet]
        [Route("getEvidenceByDate/{intDays}")]
        public async Task<ActionResult<object>> GetEvidenceByDate(int intDays)
        {
            try
            {
                var result = await _evidenceService.GetEvidenceByDate(intDays);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// An absolute route, so the path is exactly
        /// /api/evidence/getControlsByEvidence/{intEvidenceId}.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpGet]
        [Route("/api/evidence/getControlsByEvidence/{intEvidenceId}")]
        public async Task<ActionResult<IEnumerable<object>>> GetControlsByEvidence(int intEvidenceId)
        {
            try
            {
                var result = await _evidenceService.GetControlsByEvidence(intEvidenceId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpGet]
        [Route("/api/evidence/getEvidenceByControl/{intControl}")]
        public async Task<ActionResult<IEnumerable<object>>> GetEvidenceByControl(int intControl)
        {
            try
            {
                var result = await _evidenceService.GetEvidenceByControl(intControl);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// This list has PolicyUser in place of SecurityPlanUser, so a caller with only
        /// SecurityPlanUser gets 403 here but 200 on the control-based query above.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpGet]
        [Route("/api/evidence/getEvidenceByRequirement/{intRequirement}")]
        public async Task<ActionResult<IEnumerable<object>>> GetEvidenceByRequirement(int intRequirement)
        {
            try
            {
                var result = await _evidenceService.GetEvidenceByRequirement(intRequirement);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// A narrower list than the other reads: AssessmentUser and SupplyChainUser are not
        /// allowed.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [HttpGet]
        [Route("/api/evidence/getEvidenceLinksByControl/{intControl}")]
        public async Task<ActionResult<IEnumerable<object>>> GetEvidenceLinksByControl(int intControl)
        {
            try
            {
                var result = await _evidenceService.GetEvidenceLinksByControl(intControl);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Like the requirement query above, this is open to PolicyUser but not to
        /// SecurityPlanUser.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, ReadOnly")]
        [HttpGet]
        [Route("/api/evidence/getEvidenceLinksByRequirement/{intRequirement}")]
        public async Task<ActionResult<IEnumerable<object>>> GetEvidenceLinksByRequirement(int intRequirement)
        {
            try
            {
                var result = await _evidenceService.GetEvidenceLinksByRequirement(intRequirement);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpGet]
        [Route("/api/evidence/getEvidenceBySecurityPlan/{intID}")]
        public async Task<ActionResult<IEnumerable<object>>> GetEvidenceBySecurityPlan(int intID)
        {
            try
            {
                var result = await _evidenceService.GetEvidenceBySecurityPlan(intID);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// A POST to /api/evidence/filterEvidence; the service returns a ListView page.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpPost]
        [Route("filterEvidence")]
        public async Task<ActionResult<ListView<object>>> Filter([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            try
            {
                var result = await _evidenceService.Filter(s);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Both path values are plain strings, so which fields and values match is decided entirely
        /// by the service.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpGet]
        [Route("/api/evidence/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<ActionResult<IEnumerable<EvidenceResponseModel>>> QueryByCustomField(string strFieldName, string strValue)
        {
            try
            {
                var result = await _evidenceService.QueryByCustomField(strFieldName, strValue);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }


        /// <summary>
        /// A POST to /api/evidence with no extra route. ReadOnly is left out of this list, so
        /// read-only users get 403.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, SecurityPlanUser, AssessmentUser, SupplyChainUser, Manager")]
        public async Task<ActionResult<EvidenceResponseModel>> Create([FromBody] EvidenceCreateModel d, CancellationToken cancellationToken = default)
        {
            // Data-annotation errors on EvidenceCreateModel are collected in ModelState during
            // binding; returning here keeps an invalid model from reaching the service.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var result = await _evidenceService.Create(d, cancellationToken);
                return Ok(_mapper.Map<EvidenceResponseModel>(result));
            }
            catch (ValidationException e)
            {
                // A validation failure is expected input trouble, so it is logged at Information
                // level and answered with 422 and the message.
                _logger.LogInformation(e, "Evidence Validation failed");
                return UnprocessableEntity(e.Message);
            }
            catch (ApplicationException e)
            {
                // ApplicationException also maps to 422, but Create does not log it.
                return UnprocessableEntity(e.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in EvidenceController.Create");
                // The arguments are detail, instance, status code, title and type, so any other
                // error becomes a ProblemDetails response with status 400 and the message as its
                // detail.
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// A PUT to /api/evidence/{id}. Route values bind to parameters without regard to case, so
        /// {id} fills ID. MVC binds the CancellationToken to the request-aborted token, so a client
        /// disconnect can cancel the service call.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ")]
        public async Task<ActionResult<EvidenceResponseModel>> Update(int ID, [FromBody] EvidenceCreateModel d, CancellationToken cancellationToken = default)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var result = await _evidenceService.Update(ID, d, cancellationToken);
                return Ok(_mapper.Map<EvidenceResponseModel>(result));
            }
            catch (ValidationException e)
            {
                _logger.LogInformation(e, "Evidence Validation failed");
                return UnprocessableEntity(e.Message);
            }
            catch (ApplicationException e)
            {
                _logger.LogInformation(e, "Error when updating the evidence record");
                // A case-sensitive substring test: "Evidence 7 not found" gives 404, but "Not
                // Found" or any other message gives 422.
                if (e.Message.Contains("not found"))
                {
                    return NotFound(e.Message);
                }
                return UnprocessableEntity(e.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in EvidenceController.Update");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// A DELETE to /api/evidence/{ID}. On success the body is the deleted id.
        /// </summary>
        [HttpDelete]
        [Route("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ")]
        public async Task<ActionResult<int>> Delete(int ID, CancellationToken cancellationToken = default)
        {
            try
            {
                // The controller only computes the admin flag. Whether a non-admin may delete this
                // record is decided by the service from the flag and the user name.
                bool blnIsAdmin = _userSvc.IsUserInRole(User.Identity, "Administrator");
                // Identity?.Name can be null, and a null name is passed on unchanged.
                bool blnStatus = await _evidenceService.Delete(User.Identity?.Name, ID, blnIsAdmin, cancellationToken);
                if (blnStatus)
                {
                    return Ok(ID);
                }
                // A false result from the service gives an empty 404, unlike the thrown "not
                // found" case, which carries a message.
                return NotFound();
            }
            catch (DbUpdateException ex)
            {
                // The 400 and 404 responses depend on an exact match with the service's message
                // text. Rewording that message in the service turns the response into a generic
                // problem response without any compile error.
                string strException = ex.Message;
                if (strException == "Evidence Id not valid for update")
                {
                    return BadRequest("Invalid ID provided for deleting the record.");
                }
                if (strException == "Evidence not found in database")
                {
                    return NotFound("Evidence not found");
                }
                // Any other DbUpdateException message is logged with its full exception and
                // answered with the same 400 ProblemDetails as the general catch.
                _logger.LogError(ex, "Error in EvidenceController.Delete");
                return Problem(ex.Message, "", 400, "", "");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in EvidenceController.Delete");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// GET /api/evidence/{intId}. Literal paths such as /api/evidence/getCount take precedence
        /// over this parameter route, so they are never read as an id.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpGet]
        [Route("{intId}")]
        public async Task<ActionResult<EvidenceResponseModel>> Find(int intId)
        {
            try
            {
                var r = await _evidenceService.Find(intId);
                // Only this endpoint, Create and Update shape their output with AutoMapper; the
                // list endpoints return service objects directly.
                var result = _mapper.Map<Atlas.ResponseModels.EvidenceResponseModel>(r);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// This action has no try/catch, so a service exception is not turned into a 400 here and
        /// is left to the rest of the request pipeline.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [HttpGet]
        [Route("megaAPI/{intId}")]
        public async Task<object> MegaApi(int intId, CancellationToken cancellationToken = default)
        {
            var result = await _evidenceService.MegaApi(intId, cancellationToken);

            return result;
        }

        /// <summary>
        /// No Roles list is given, so any authenticated user can call this action, ReadOnly
        /// included.
        /// </summary>
        [HttpGet]
        [Route("getMyEvidenceDueSoon/{intDays}/{intPage}/{intPageSize}")]
        public async Task<ActionResult<ListView<object>>> GetMyEvidenceDueSoon(int intDays, int intPage, int intPageSize)
        {
            try
            {
                // No user identity is passed from here, so the "my" part of the query is left to
                // the service.
                var result = await _evidenceService.GetMyEvidenceDueSoon(intDays, intPage, intPageSize);

                return Ok(result);
            }
            catch (Exception ex)
            {
                // Unlike the other read endpoints, this one logs the whole exception, stack trace
                // included, before returning 400 with the message.
                _logger.LogError(ex, "Error in EvidenceController.GetMyEvidenceDueSoon");
                return BadRequest(ex.Message);
            }
        }
    }
}
