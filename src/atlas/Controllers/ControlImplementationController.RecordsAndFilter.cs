/*
 * Serves the HTTP API for control implementation records: lookups, a group-and-count graph,
 * filtering, audit generation, and create, batch, reassign, update, quick-update and delete
 * actions. Most actions hand the work to _controlImplementationService and turn the exceptions it
 * throws into specific status codes. Graph, QuickUpdate and Find query _dataRepository directly.
 * The read endpoints admit the ReadOnly role, the write endpoints leave it out, and the audit
 * endpoint only needs an authenticated user. Graph depends on IsPropertyPath to check the client's
 * group-by path before that path is used inside a Dynamic LINQ expression.
 */
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Linq.Dynamic.Core;
using Newtonsoft.Json;
using atlas.Helpers;
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using atlas.ViewModels;

namespace atlas.Controllers;

public partial class ControlImplementationController : Controller
{
    /// <summary>
    /// This role list, repeated on the other read endpoints, includes ReadOnly. The write endpoints
    /// further down repeat the list without it, so a ReadOnly user can query records but not change
    /// them.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
    [Route("/api/controlImplementation/getByProcessAndParent/{intId}")]
    public async Task<IActionResult> GetByProcessAndParent(int intId)
    {
        // A thin pass-through: intId goes to the service unchecked, and whatever comes back is
        // returned with 200. The four endpoints below follow the same shape, each with a different
        // service query.
        var results = await _controlImplementationService.GetDynamicByProcessAndParentAsync(intId);
        return Ok(results);
    }

    [HttpGet]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
    [Route("/api/controlImplementation/getByPracticeAndParent/{intId}")]
    public async Task<IActionResult> GetByPracticeAndParent(int intId)
    {
        var results = await _controlImplementationService.GetDynamicByPracticeAndParentAsync(intId);
        return Ok(results);
    }

    [HttpGet]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
    [Route("/api/controlImplementation/getByStatusAndControl/{intId}")]
    public async Task<IActionResult> GetByStatusAndControl(int intId)
    {
        var results = await _controlImplementationService.GetDynamicByStatusAndControlAsync(intId);
        return Ok(results);
    }

    [HttpGet]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
    [Route("/api/controlImplementation/getByPracticeAndControl/{intId}")]
    public async Task<IActionResult> GetByPracticeAndControl(int intId)
    {
        var results = await _controlImplementationService.GetDynamicByPracticeAndControlAsync(intId);
        return Ok(results);
    }

    [HttpGet]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
    [Route("/api/controlImplementation/getByProcessAndControl/{intId}")]
    public async Task<IActionResult> GetByProcessAndControl(int intId)
    {
        var results = await _controlImplementationService.GetDynamicByProcessAndControlAsync(intId);
        return Ok(results);
    }

    /// <summary>
    /// Plain [Authorize] admits any authenticated user, unlike the role-restricted endpoints around
    /// it.
    /// </summary>
    [HttpGet]
    [Authorize]
    [Route("/api/controlImplementation/audit/{intId}")]
    public async Task<IActionResult> AuditControlImplementation(int intId)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // A null audit is treated as a missing record and returns 404. Every other failure
            // arrives as an exception and is mapped by the catch blocks below.
            var audit = await _controlImplementationService.RegmlGenerateAuditAsync(intId);
            if (audit == null)
            {
                return NotFound();
            }
            return Ok(audit);
        }
        catch (ArgumentException ex)
        {
            // This branch replies with a body shaped as strMessage, while the other handlers use
            // Title/ErrorMessage, so clients reading errors must handle both shapes.
            return BadRequest(new { strMessage = ex.Message });
        }
        catch (InputException ex)
        {
            _logger.LogWarning(ex, "Invalid input for audit generation");
            return BadRequest(new { Title = "Input Error", ErrorMessage = ex.Message });
        }
        catch (RegmlAuthorizationException ex)
        {
            _logger.LogError(ex, "Authorization failed with RegML provider");
            // RegML authorization failures become 403 and connection failures become 503, so
            // callers can tell a refused credential from an unreachable provider.
            return StatusCode(403, new { Title = "RegML Connection Forbidden", ErrorMessage = ex.Message });
        }
        catch (RegmlProviderConnectionException ex)
        {
            _logger.LogError(ex, "Connection to RegML provider failed");
            return StatusCode(503, new { Title = "RegML Provider Connection Failed", ErrorMessage = ex.Message });
        }
        catch (InvalidOperationException ex)
        {
            // C# uses the first catch that matches, so these specific handlers must stay above the
            // final Exception catch; moving that catch up would turn every error into the generic
            // 500.
            _logger.LogError(ex, "Server configuration or initialization error");
            return StatusCode(500, new { Title = "Internal Server Error", ErrorMessage = ex.Message });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Unexpected error during audit generation");
            // The full exception is logged, but the client gets a fixed message rather than the
            // exception text.
            return StatusCode(500, new { Title = "Internal Server Error", ErrorMessage = "An unexpected error occurred while generating the audit" });
        }
    }

    [HttpPost]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
    [Route("graph")]
    public async Task<IActionResult> Graph([FromBody] Atlas.ResponseModels.SearchModel s)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // Nothing runs against the database until ToDynamicListAsync; until then the includes,
        // helper conditions, grouping and projection only build up the query.
        var baseQuery = _dataRepository.Read<atlas.Models.controlImplementation>()
            .Include(t => t.Control)
            .Include(t => t.ControlOwner)
            .AsQueryable();

        // s.GroupBy is later spliced into a Dynamic LINQ expression, so it is first checked
        // against the real properties of controlImplementation. A null, blank, unknown or
        // secret-marked path stops here with 400.
        if (!IsPropertyPath(typeof(atlas.Models.controlImplementation), s.GroupBy))
        {
            return BadRequest("Invalid group by field.");
        }

        // Each helper returns the narrowed query, which replaces baseQuery. The base conditions
        // are applied first, then the SearchModel filters.
        baseQuery = QueryHelper.ControlImplementationBaseQuery(baseQuery, s);
        baseQuery = QueryHelper.FilterQuery(baseQuery, s);

        // Each group becomes Name (the key) and Count. For example, grouping by Status over 12
        // Open and 5 Closed rows yields Closed/5 then Open/12. Because the sort is by Name before
        // Take(10), the result keeps the first ten groups alphabetically, not the ten largest.
        var items = await baseQuery
            .GroupBy(s.GroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync();
        return Ok(items);
    }

    /// <summary>
    /// Walks a dotted path one segment at a time, and each lookup starts from the type of the
    /// previous property. For "Control.Name", Control is looked up on controlImplementation, then
    /// Name on the type of Control.
    /// </summary>
    private static bool IsPropertyPath(Type type, string? path)
    {
        if (string.IsNullOrWhiteSpace(path))
        {
            return false;
        }

        foreach (var segment in path.Split('.'))
        {
            // The lookup covers public instance properties, ignores case, and trims each segment,
            // so " status " matches a property named Status.
            var property = type.GetProperty(segment.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            // One segment that is missing or flagged by QueryHelper.IsSecret fails the whole path,
            // which keeps secret properties out of groupings even when they are reached through a
            // navigation.
            if (property == null || QueryHelper.IsSecret(property))
            {
                return false;
            }
            type = property.PropertyType;
        }
        return true;
    }


    [HttpPost]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
    [Route("filterControlImplementations")]
    public async Task<IActionResult> Filter([FromBody] Atlas.ResponseModels.SearchModel s)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // The service does all the filtering. A TimeoutException maps to 408; any other
            // exception maps to a fixed 400 text that carries no exception details.
            var result = await _controlImplementationService.Filter(s);
            return Ok(result);
        }
        catch (TimeoutException)
        {
            return StatusCode(408, "Error: Timeout");
        }
        catch (Exception)
        {
            return StatusCode(400, "Error: Unable to process request.  Check logs for additional details.");
        }
    }

    [HttpGet]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
    [Route("/api/controlImplementation/queryByCustomField/{strFieldName}/{strValue}")]
    public async Task<ActionResult<List<ControlImplementationViewModel>>> QueryByCustomField(string strFieldName, string strValue)
    {
        // Both route segments go straight to the service, and this action catches no exceptions.
        var results = await _controlImplementationService.QueryByCustomField(strFieldName, strValue);
        return Ok(results);
    }

    [HttpPost]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}")]
    public async Task<ActionResult<ControlImplementationViewModel>> Create([FromBody] ControlImplementationCreateModel recordToCreate)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        try
        {
            // The service builds and stores the record. ValidationException and
            // ApplicationException become 422 with their message; any other exception becomes a
            // 400 problem response carrying the message.
            var record = await _controlImplementationService.CreateAsync(recordToCreate, default);
            return Ok(record);
        }
        catch (ValidationException e)
        {
            // Validation failures are logged at Information level. The ApplicationException branch
            // below returns the same 422 without logging.
            _logger.LogInformation(e, "Control Implementation Validation failed");
            return UnprocessableEntity(e.Message);
        }
        catch (ApplicationException e)
        {
            return UnprocessableEntity(e.Message);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ControlImplementationController.Create");
            // Problem gets status 400 with empty instance, title and type, so the detail message
            // is the only informative field.
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpPost]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}")]
    [Route("/api/controlImplementation/batchCreate")]
    public async Task<IActionResult> BatchCreate([FromBody] controlImplementation[] d)
    {
        // This action has no null or empty-array guard of its own, unlike BatchUpdate. Any
        // exception is logged and answered with a fixed 400 message.
        try
        {
            var results = await _controlImplementationService.BatchCreate(d);
            return Ok(results);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ControlImplementationController.BatchCreate");
            return BadRequest("An error occurred during batch creation. See logs for details.");
        }
    }

    [HttpPost("/api/controlImplementation/batchUpdate")]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}")]
    public async Task<IActionResult> BatchUpdate([FromBody] controlImplementation[] d)
    {
        // A null or zero-length array is rejected here, before the service is called.
        if (d == null || d.Length == 0)
        {
            return BadRequest("No records provided for batch update.");
        }

        try
        {
            var results = await _controlImplementationService.BatchUpdate(d);
            return Ok(results);
        }
        catch (UnauthorizedAccessException ex)
        {
            // Forbid() lets the authentication handler produce the forbidden response. The
            // exception is neither logged nor returned.
            return Forbid();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error processing batch update");
            return StatusCode(StatusCodes.Status500InternalServerError, "An error occurred during batch update.");
        }
    }

    [Route("/api/controlImplementation/reassign")]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}")]
    [HttpPost]
    public async Task<IActionResult> Reassign([FromBody] Atlas.Application.Models.ControlReassignmentModel d)
    {
        // The checks short-circuit left to right, so ImplementationIds is read only when d is
        // non-null, and Count only when the list exists.
        if (d == null || d.ImplementationIds == null || d.ImplementationIds.Count == 0)
        {
            return BadRequest("No implementation ids provided for reassignment.");
        }

        try
        {
            var result = await _controlImplementationService.BatchReassignControls(d);
            return Ok(result);
        }
        catch (Atlas.Application.Services.RequestedRecordNotFoundException notFoundEx)
        {
            // A missing target record becomes 404 and argument errors become 400. Both catches sit
            // ahead of the general handler, which returns 500 and echoes the exception message.
            return NotFound(new { Title = "Target Control Not Found", ErrorMessage = notFoundEx.Message });
        }
        catch (ArgumentException argEx)
        {
            return BadRequest(new { Title = "Invalid Request", ErrorMessage = argEx.Message });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error reassigning control implementations");
            return StatusCode(StatusCodes.Status500InternalServerError, new { Title = "Internal Server Error", ErrorMessage = ex.Message });
        }
    }

    [HttpPut("{id}")]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}")]
    public async Task<IActionResult> Update(int id, [FromBody] ControlImplementationCreateModel updateRecord)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        // A body Id of zero or below is rejected before the service runs. The service receives the
        // route id together with the body.
        if (updateRecord.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }
        try
        {
            // The service returns the updated entity, which is mapped to the view model here.
            // Validation and other exceptions alike become 400 with their message, and both are
            // logged at Information level.
            var record = await _controlImplementationService.Update(id, updateRecord);
            return Ok(_mapper.Map<ControlImplementationViewModel>(record));
        }
        catch (ValidationException e)
        {
            _logger.LogInformation(e, "Control Implementation update failed because of a validation error");
            return BadRequest(e.Message);
        }
        catch (Exception e)
        {
            _logger.LogInformation(e, "Control Implementation update failed");
            return BadRequest(e.Message);
        }
    }

    [HttpPut("quickUpdate/{id}/{strStatus}/{intWeight}/{strUser}")]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}")]
    public async Task<IActionResult> QuickUpdate(int id, string strStatus, int intWeight, string strUser)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // A null result means there is no record with this id, and 404 is returned before
            // anything is written.
            var recordToUpdate = await _dataRepository.ReadRecordForUpdate<controlImplementation>(id);
            if (recordToUpdate == null)
            {
                return NotFound();
            }

            // Only the timestamp, the editor, Status and Weight change. The timestamp is UTC, and
            // the editor comes from the request context.
            recordToUpdate.DateLastUpdated = DateTime.UtcNow;
            recordToUpdate.LastUpdatedById = _requestContext.UserId;
            recordToUpdate.Status = strStatus;
            recordToUpdate.Weight = intWeight;

            // Steps run in sequence: the record is saved, then a history entry is written under
            // "controls" with the Update event name, then the time-travel link is created.
            await _dataRepository.AddOrUpdate(recordToUpdate);
            await _historyService.CreateAuditLog("controls", recordToUpdate.Id, IHistoryService.HistoryEventType.Update.ToString());

            // Get runs after the save. Its result is serialized with Json.NET and passed to
            // CreateLinkAsync along with the current user, the record id and the tenant.
            var oldValue = await this.Get(recordToUpdate.Id);
            // A TimeTravelService is created for each call on the repository's DbContext, with
            // null as its second constructor argument.
            var travelService = new atlas.Services.TimeTravelService(_dataRepository.GetDbContext(), null);
            await travelService.CreateLinkAsync(_requestContext.UserId, recordToUpdate.Id, "controls",
                                                JsonConvert.SerializeObject(oldValue), _requestContext.TenantId);

            // The response maps the in-memory entity that was just saved, not the value returned
            // by Get.
            return Ok(_mapper.Map<ControlImplementationViewModel>(recordToUpdate));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex.Message, ex);
            return BadRequest("An error occurred during the update, please check the logs.");
        }
    }

    [HttpDelete("{id}")]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}")]
    public async Task<ActionResult<int>> Delete(int id)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        try
        {
            // The service reports the outcome as a bool: true returns 200 with the deleted id,
            // false returns 404.
            var result = await _controlImplementationService.Delete(id);
            return result ? Ok(id) : NotFound();

        }
        catch (UnauthorizedAccessException e)
        {
            // A refused delete is logged with both the record id and the requesting user before
            // the forbidden response is returned.
            _logger.LogError(e, "Unauthorized Access Attempt on Control Implementation #{Id} by {Userid}", id, _requestContext.UserId);
            return Forbid();

        }
        catch (Exception e)
        {
            _logger.LogError(e, "Unable to delete Control Implementation #{Id}", id);
            return BadRequest("An error occurred during the delete, please check the logs.");
        }
    }

    [HttpGet("{id}")]
    [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
    public async Task<ActionResult<ControlImplementationViewModel>> Find(int id)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // The record is read without change tracking, with Control and ControlOwner loaded for the
        // mapping. Ordering by Id gives FirstOrDefaultAsync a defined order.
        var response = await _dataRepository
            .Read<atlas.Models.controlImplementation>()
            .AsNoTracking()
            .Include(x => x.Control)
            .Include(x => x.ControlOwner)
            .Where(x => x.Id == id)
            .OrderBy(x => x.Id)
            .FirstOrDefaultAsync();
        if (response == null)
        {
            return NotFound();
        }

        var result = _mapper.Map<ControlImplementationViewModel>(response);
        // The View history entry is written only after the record is found and mapped, so a 404
        // leaves no view entry.
        await _historyService.CreateAuditLog("controls", response.Id, IHistoryService.HistoryEventType.View.ToString());

        return Ok(result);
    }
}
