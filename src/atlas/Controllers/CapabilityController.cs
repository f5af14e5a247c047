/*
 * Serves capability records over HTTP: counts, lists, grouped dashboard counts, graph and filter
 * searches, custom-field lookups, single and batch create/update, delete, and lookup by id. Most
 * actions hand the work to ICapabilityService and use AutoMapper to turn Capabilities entities
 * into response models. Each action catches its own exceptions, logs them, and turns them into
 * 400, 404 or 422 responses. Dashboard builds a dynamic LINQ grouping from a path that
 * ResolvePropertyPath has checked first. The two batch actions share HandleRecordOperation for
 * validation and error mapping, and Find writes a "View" audit entry once a record is found.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.Models;
using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels;
using atlas.Models;
using System.Dynamic;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Atlas.Application.Interfaces;
using Atlas.ServiceContracts;
using Atlas.Application.Models;
using Asp.Versioning;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level Authorize only requires an authenticated caller; each action then adds its
    /// own role list. ReadOnly appears only on read actions, including the POST searches Graph and
    /// Filter, and not on create, update or delete.
    /// </summary>
    [Authorize]
    [ApiController]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    [Route("/api/capabilities")]
    public class CapabilityController : ControllerBase
    {
        /// <summary>
        /// Injected collaborators, assigned once in the constructor and only read afterwards.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly ILogger<CapabilityController> _logger;
        private readonly ICapabilityService _capabilityService;
        private readonly IHistoryService _historyService;
        private readonly IUserService _userService;

        public CapabilityController(ILogger<CapabilityController> logger, IMapper mapper, ICapabilityService capabilityService, IHistoryService historyService, IUserService userService)
        {
            _logger = logger;
            _mapper = mapper;
            _capabilityService = capabilityService;
            _historyService = historyService;
            _userService = userService;
        }


        // [GET] api/capabilities/getCount
       /// <summary>
       /// Get capabilities count
       /// </summary>
       /// <param name="cancellationToken">The cancellation token</param>
       /// <returns>The number of capabilities</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("/api/capabilities/getCount")]
        public async Task<ActionResult<int>> GetCount(CancellationToken cancellationToken)
        {
            // Any failure from the service, including cancellation, becomes a 400 carrying the
            // exception message.
            try
            {
                var result = await _capabilityService.GetCount(cancellationToken);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CapabilityController.GetCount");
                return BadRequest(ex.Message);
            }
        }


        // [GET] api/capabilities/getList
        /// <summary>
        /// Get Capabilities by UserId
        /// </summary>
        /// <param name="cancellationToken">The cancellation token</param>
        /// <response code="200">Success Status</response>
        /// <returns>The list of capabilities</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("/api/capabilities/getList")]
        public async Task<ActionResult<IEnumerable<CapabilityIdAndTitleResponse>>> GetList(CancellationToken cancellationToken)
        {
            try
            {
                var result = await _capabilityService.GetList(cancellationToken);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CapabilityController.GetList");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// This route is relative to the controller route, so id 5 is served at
        /// /api/capabilities/ganttChart/5. IIssueService is resolved per call through FromServices
        /// rather than being held in a field.
        /// </summary>
        [HttpGet, Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly"), Route("ganttChart/{intId}")] // GET: {controller}/ganttChart/{id}
        [Obsolete("Use Issues.IssueCountSummary and Issues.FilterAllByParent instead")]
        public async Task<ActionResult<IEnumerable<dynamic>>> GanttChart(int intId, CancellationToken cancellationToken, [FromServices] IIssueService issueService)
        {
            try
            {
                // Asks the issue service for issues tied to capability intId; a null query means
                // there is nothing to chart, so an empty array is returned with 200 rather than
                // 404.
                IQueryable<issues>? allIssues = issueService.GetAllIssuesQuery(intId, "capabilities");
                if (allIssues == null) return Ok(Enumerable.Empty<dynamic>());
                // Drops four statuses, projects each issue into a chart row, sorts by due date and
                // keeps at most 1000 rows, all in one database query. Owner reads "Last, First",
                // and idField joins "issues" with the id, so issue 42 gives "issues42".
                var records = await allIssues
                .Where(x => x.Status != "Closed" && x.Status != "Cancelled" && x.Status != "Backlog" && x.Status != "Draft")
                .Select(x => new
                {
                    id = x.Id,
                    title = x.Title,
                    start = x.DateCreated,
                    end = x.DueDate,
                    status = x.Status,
                    severity = x.SeverityLevel,
                    owner = x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName,
                    module = "Issue",
                    idField = "issues" + x.Id
                })
                    .OrderBy(x => x.end)
                    .Take(1000)
                    .ToListAsync(cancellationToken);
                return Ok(records);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CapabilityController.GanttChart");
                return BadRequest(ex.Message);
            }
        }

        // [GET] api/capabilities/Dashboard/:groupBy
 
        /// <summary>
        /// Groups capabilities based on a specific field (e.g., StatusCode).
        /// </summary>
        /// <param name="strGroupBy">Grouping field (e.g., "StatusCode", "Priority", "Category")</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>
        /// A list of grouped capabilities based on the given field.
        /// </returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("dashboard/{strGroupBy}")]
        public async Task<ActionResult<FieldGroupingResponseModel>> Dashboard(string strGroupBy, CancellationToken cancellationToken)
        {
            try
            {
                // GetByUser returns a query for the current user's capabilities; a null query
                // gives 404.
                IQueryable<Capabilities>? theCapabilities = _capabilityService.GetByUser(cancellationToken);
                if (theCapabilities == null)
                {
                    return NotFound();
                }

                // Maps the caller's text onto real property names. For example, "statuscode"
                // becomes "StatusCode" if such a property exists. An unknown or secret property
                // gives 400 before any query is built.
                string? groupByField = ResolvePropertyPath(typeof(Capabilities), strGroupBy);
                if (groupByField == null)
                {
                    return Problem("Invalid group by field.", "", 400, "", "");
                }
                
                // Then by applying the grouping
                var groupedQuery = theCapabilities
                    .GroupBy(groupByField)
                    .Select("new(Key AS Name, COUNT() AS Count)")
                    .OrderBy("Name")
                    .Take(10);
                
                // Only names taken from reflected property metadata go into the GroupBy
                // expression. The query yields at most 10 {Name, Count} groups ordered by Name,
                // and it runs when ToDynamicListAsync is awaited.
                List<dynamic> result = await groupedQuery.ToDynamicListAsync(cancellationToken);
                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CapabilityController.Dashboard");
                // Problem with status 400 and the exception message, including parse errors from
                // the dynamic expression.
                return Problem(e.Message, "", 400, "", "");
            }

        }

        // [POST] api/capabilities/Graph
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("graph")]
        public async Task<ActionResult<List<dynamic>>> Graph([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                // A null result from the service means 404 here, while Filter answers a null
                // result with an empty list.
                List<dynamic>? result = await _capabilityService.Graph(s, cancellationToken);
                if (result != null)
                {
                    return Ok(result);
                }
                return NotFound();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CapabilityController.Graph");
                return Problem(ex.Message, "", 400, "", "");
            }
        }


        // [POST] api/capabilities/Filter
        /// <summary>
        /// Advanced filtering for capabilities. Pass Advanced Filter object as body.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("filter")]
        public async Task<ActionResult<CapabilityListResponseModel>> Filter([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                // A null model is replaced by an empty response with TotalItems 0, so callers
                // always get 200 with a list.
                CapabilityListResponseModel? model = await _capabilityService.Filter(s, cancellationToken);
                if (model == null)
                {
                    return Ok(new CapabilityListResponseModel { TotalItems = 0, Items = new List<CapabilityFilterResponseModel>() });
                }
                return Ok(model);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CapabilityController.Filter");
                return BadRequest(ex.Message);
            }
        }


        // [GET] api/capabilities/queryByCustomField/{strFieldName}/{strValue}
        /// <summary>
        /// Queries Capabilities by a specified custom field name and value
        /// </summary>
        /// <param name="strFieldName">The field name to search by</param>
        /// <param name="strValue">The Value to search for</param>
        /// <param name="cancellationToken">The cancellation token</param>
        /// <returns>List of capabilities with matching custom field values</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("/api/capabilities/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<ActionResult<CapabilityResponseModel>> QueryByCustomField(string strFieldName, string strValue, CancellationToken cancellationToken)
        {
            try
            {
                // Only a null list gives 404; an empty list is returned as 200 with an empty
                // array.
                List<Capabilities>? theCapabilities = await _capabilityService.GetByCustomField(strFieldName, strValue, cancellationToken);
                if (theCapabilities != null)
                {
                    List<CapabilityResponseModel> theReturnData = _mapper.Map<List<CapabilityResponseModel>>(theCapabilities);
                    return Ok(theReturnData);
                }
                return NotFound();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CapabilityController.QueryByCustomField");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        // [POST] api/capabilities
        /// <summary>
        /// Create new Capability
        /// </summary>
        /// <param name="d">The Capability Object model</param>
        /// <param name="cancellationToken">The cancellation token</param>
        /// <response code="201">Return Created Capability</response>
        /// <returns>A json array with one capability</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser")]
        public async Task<ActionResult<CapabilityResponseModel>> Create([FromBody] CapabilityCreateModel d, CancellationToken cancellationToken)
        {
            // An invalid body is rejected with the ModelState error details before the service is
            // called.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // Success returns 200 with the mapped record.
                var record = await _capabilityService.Create(d, cancellationToken);
                return Ok(_mapper.Map<CapabilityResponseModel>(record));
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Record Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (ApplicationException ex)
            {
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CapabilityController.Create");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        // [POST] api/capabilities/batchCreate
        /// <summary>
        /// Batch Create Capabilities
        /// </summary>
        /// <param name="records">The capabilities to create</param>
        /// <param name="cancellationToken"></param>
        /// <returns>Json Array with the records added</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser")]
        [Route("batchCreate")]
        public async Task<ActionResult<CapabilityResponseModel[]>> BatchCreate([FromBody] CapabilityCreateModel[] records, CancellationToken cancellationToken)
        {
            // Passes the service's BatchCreate method as a delegate, so model validation and
            // exception mapping come from HandleRecordOperation.
            var result = await HandleRecordOperation(
                   _capabilityService.BatchCreate,
                   records,
                   cancellationToken);

            return result;
        }
        
        // [PUT] api/capabilities/batchUpdate
        /// <summary>
        /// Batch Update Capabilities
        /// </summary>
        /// <param name="records">The capabilities to update</param>
        /// <param name="cancellationToken"></param>
        /// <returns>Json Array with the records updated</returns>
        [HttpPut]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser")]
        [Route("batchUpdate")]
        public async Task<ActionResult<CapabilityResponseModel[]>> BatchUpdate([FromBody] CapabilityCreateModel[] records, CancellationToken cancellationToken)
        {
            // Same flow as BatchCreate, with the service's BatchUpdate method as the delegate.
            var result = await HandleRecordOperation(
                   _capabilityService.BatchUpdate,
                   records,
                   cancellationToken);

            return result;
        }

        // [PUT] api/capabilities/{ID}
        /// <summary>
        /// Edit Capability
        /// </summary>
        /// <param name="ID">The Id of the Capability to edit</param>
        /// <param name="d">The Capability Object mode</param>
        /// <param name="cancellationToken">The cancellation token</param>
        /// <response code="200">Return Modified Capability Object</response>
        /// <returns>json array with the modified capability</returns>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser")]
        public async Task<ActionResult<CapabilityResponseModel>> Update(int ID, [FromBody] CapabilityCreateModel d, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The route ID and the body are passed to the service separately; this action does
                // not compare them.
                var record = await _capabilityService.Update(ID, d, cancellationToken);
                return Ok(_mapper.Map<CapabilityResponseModel>(record));

            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Record Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (ApplicationException ex)
            {
                _logger.LogInformation(ex, "Error when updating the record");
                // The HTTP status depends on the message text: a case-sensitive "not found"
                // substring gives 404, and any other ApplicationException gives 422.
                if (ex.Message.Contains("not found"))
                {
                    return NotFound(ex.Message);
                }
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CapabilityController.Update");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        // [DELETE] api/capabilities/{id}
        /// <summary>
        /// Delete Capability
        /// </summary>
        /// <param name="ID">The primary key</param>
        /// <param name="cancellationToken">The cancellation token</param>
        /// <response code="200">Returns the ID of record removed</response>
        /// <returns>An empty Json array</returns>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser")]
        public async Task<ActionResult<int>> Delete(int ID, CancellationToken cancellationToken)
        {
            try
            {
                // The admin flag and the caller's name, which may be null, are worked out here and
                // passed to the service, which decides what they permit.
                bool isAdmin = _userService.IsUserInRole(User.Identity, "Administrator");
                bool result = await _capabilityService.Delete(User.Identity?.Name, ID, isAdmin, cancellationToken);
                // The service reports false when nothing was deleted, and that is answered with
                // 404. On success the body is the deleted ID.
                if (result)
                {
                    return Ok(ID);
                }

                return NotFound();
            }
            catch (DbUpdateException ex)
            {
                string strErr = ex.Message;
                // Only this exact message gives 400; every other DbUpdateException is reported as
                // 404 "Record not found".
                if (strErr == "Record Id not valid for update")
                {
                    return BadRequest("Invalid ID provided for deleting the record.");
                }
                else
                {
                    return NotFound("Record not found");
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CapabilityController.Delete");
                return Problem(ex.Message, "", 400, "", "");
            }
        }


        // [GET] api/<capabilitiesController>/{intID}
        /// <summary>
        /// Get Capability by Id
        /// </summary>
        /// <param name="intID">The Unique id of the capabilit</param>
        /// <param name="cancellationToken">The cancellation token</param>
        /// <response code="200">Returns the Capability Object</response>
        [HttpGet("{intID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        public async Task<ActionResult<CapabilityResponseModel>> Find(int intID, CancellationToken cancellationToken)
        {
            try
            {
                // A missing record returns 404 before mapping, so no audit entry is written for
                // it.
                var item = await _capabilityService.GetById(intID, cancellationToken);
                if (item == null)
                {
                    return NotFound();
                }

                var result = _mapper.Map<CapabilityResponseModel>(item);

                // The audit write happens after mapping and before the response. If it throws, the
                // outer catch returns a 400 Problem even though the record was found.
                await _historyService.CreateAuditLog("capabilities", item.Id, "View", cancellationToken);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CapabilityController.Find");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        #region Helper Methods
        /// <summary>
        /// Walks a dotted path one segment at a time. Each trimmed segment is looked up
        /// case-insensitively among the public instance properties of the current type, and the
        /// declared names are rejoined. For "x.y", "x" is resolved on Capabilities and "y" on the
        /// type of x. An empty segment, as in "x..y" or a trailing dot, finds no property and
        /// returns null. Two properties that differ only in case make GetProperty throw
        /// AmbiguousMatchException, which the Dashboard catch reports as 400.
        /// </summary>
        private static string? ResolvePropertyPath(Type type, string path)
        {
            var names = new List<string>();
            foreach (var segment in path.Split('.'))
            {
                var property = type.GetProperty(segment.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // Properties that QueryHelper.IsSecret flags are refused exactly like missing
                // ones, so they cannot be used as a grouping key even at the end of a nested path.
                if (property == null || atlas.Helpers.QueryHelper.IsSecret(property))
                {
                    return null;
                }
                names.Add(property.Name);
                // The next segment is resolved against the declared property type itself. For a
                // collection property, that means the collection type and not its element type.
                type = property.PropertyType;
            }
            return string.Join(".", names);
        }

        /// <summary>
        /// Shared body for the batch actions. The caller's records go to the given service delegate
        /// unchanged, and the returned entity array is mapped to response models. Its catch list
        /// differs from single Create and Update: it handles InvalidOperationException rather than
        /// ApplicationException.
        /// </summary>
        private async Task<ActionResult<CapabilityResponseModel[]>> HandleRecordOperation(
            Func<
                CapabilityCreateModel[],
                CancellationToken, 
                Task<Capabilities[]>
            > recordOperation, 
            CapabilityCreateModel[] records, 
            CancellationToken cancellationToken)
        {
            // Model binding has already run over the whole array, so one invalid element rejects
            // the entire batch with 400 before the delegate is called.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var resultRecords = await recordOperation(records, cancellationToken);

                return Ok(_mapper.Map<CapabilityResponseModel[]>(resultRecords));
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Record Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                _logger.LogInformation(ex, "Error when processing the record");
                // A case-sensitive "not found" in the message gives 404; any other
                // InvalidOperationException gives 422.
                return ex.Message.Contains("not found") ? NotFound(ex.Message) : UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                // Unexpected failures are logged and returned as a plain 400 with the message, not
                // as a Problem response like the single-record actions.
                _logger.LogError(ex, "Error in CapabilityController.HandleRecordOperation");
                return BadRequest(ex.Message);
            }
        }
    
        #endregion
    }
}
