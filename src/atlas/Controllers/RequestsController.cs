/*
 * Serves the /api/requests HTTP endpoints for request records. Each action hands the work to
 * IRequestsService, or to IIssueService for issues, and then maps entities to view models with
 * AutoMapper. Read actions admit five roles, including ReadOnly, while write actions leave
 * ReadOnly out. Every action catches exceptions, logs them and returns 400 with the exception
 * message. Create, Update and the batch actions also turn a ValidationException into 422, and the
 * two batch actions share HandleRecordOperation by passing it the service method as a delegate.
 */
using Atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.Linq.Dynamic.Core;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.IdentityModel.Tokens;
using Atlas.Services;
using System.IO;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level Authorize requires an authenticated caller on every action, and each
    /// action's Roles list narrows that further. A comma-separated Roles string admits a caller who
    /// holds any one of the listed roles.
    /// </summary>
    [ApiController]
    [Authorize]
    [Route("/api/requests")]
    public class RequestsController : ControllerBase
    {
        /// <summary>
        /// All four dependencies come from the constructor. Of these, _historyService is used only
        /// by Find, while GetIssues gets IIssueService per request through FromServices.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly ILogger<RequestsController> _logger;
        private readonly IRequestsService _requestService;
        private readonly IHistoryService _historyService;
        public RequestsController(ILogger<RequestsController> logger, IMapper mapper, IRequestsService requestService, IHistoryService historyService)
        {
            _logger = logger;
            _mapper = mapper;
            _requestService = requestService;
            _historyService = historyService;
        }

        /// <summary>
        /// The route starts with "/", so it is absolute and ignores the class prefix. It still
        /// resolves under /api/requests, the same as the relative routes such as
        /// "dashboard/{groupingFieldName}".
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser, ReadOnly")]
        [Route("/api/requests/getCount")]
        public async Task<ActionResult<int>> GetCount(CancellationToken cancellationToken)
        {
            try
            {
                // Any failure in the count, including cancellation through the token, ends in the
                // catch below and comes back as 400 rather than 500.
                var result = await _requestService.GetCount(cancellationToken);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.GetCount");
                return BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser, ReadOnly")]
        [Route("/api/requests/getList")]
        public async Task<ActionResult<IEnumerable<RequestsViewModel>>> GetList(CancellationToken cancellationToken)
        {
            try
            {
                // The service result is returned as it is, with no AutoMapper step, unlike Create,
                // Update and Find.
                var result = await _requestService.GetList(cancellationToken);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.GetList");
                return BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser, ReadOnly")]
        [Route("dashboard/{groupingFieldName}")]
        public async Task<ActionResult<FieldGroupingResponseModel>> Dashboard(string groupingFieldName, CancellationToken cancellationToken)
        {
            try
            {
                // GetByUser returns a query object that is not run here. It only runs at
                // ToDynamicListAsync below, so database errors surface there and end in the catch.
                // A null query means there is nothing to group and gives 404.
                var query = _requestService.GetByUser(cancellationToken);
                if (query == null)
                    return NotFound();
                // The grouping name goes straight into a Dynamic LINQ expression, so it is limited
                // to dotted identifiers such as "Status" or "Owner.Name"; anything with spaces,
                // parentheses or operators is refused before it can be parsed as code. A null name
                // fails the match rather than throwing. The name must also be a property path of a
                // request, which a user's secret such as Requestor.PasswordHash is not.
                if (!Regex.IsMatch(groupingFieldName ?? string.Empty, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") || !atlas.Helpers.QueryHelper.IsPropertyPath(query.ElementType, groupingFieldName))
                    return BadRequest("Invalid grouping field name");
                // Groups the user's requests by the given property, counts each group, sorts by
                // group key and keeps the first ten keys. For example, Status values Open, Open
                // and Closed give [{Name: Closed, Count: 1}, {Name: Open, Count: 2}]. With more
                // than ten distinct keys, the ones dropped are those later in sort order, not the
                // smallest groups.
                var results = await query.GroupBy(groupingFieldName).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync(cancellationToken);
                return Ok(results);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.Dashboard");
                return BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser, ReadOnly")]
        [Route("issues/{intId}")]
        public async Task<ActionResult<IEnumerable<IssueResponseModel>>> GetIssues(int intId, CancellationToken cancellationToken, [FromServices] IIssueService issueService)
        {
            try
            {
                // The "requests" string selects issues attached to request records, and intId is
                // the request's id. A null query is treated as "no issues" and gives 200 with an
                // empty list, not 404.
                var query = issueService.GetAllIssuesQuery(intId, "requests");
                if (query == null)
                    return Ok(new List<IssueResponseModel>());
                var records = await query.ToListAsync(cancellationToken);
                return Ok(_mapper.Map<IEnumerable<IssueResponseModel>>(records));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.GetIssues");
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser, ReadOnly")]
        [Route("graph")]
        public async Task<ActionResult<List<object>>> Graph([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                // A null graph result from the service is reported as 404. Filter handles null
                // differently and returns an empty page.
                var response = await _requestService.Graph(s, cancellationToken);
                if (response == null)
                    return NotFound();
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.Graph");
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser, ReadOnly")]
        [Route("filter")]
        public async Task<ActionResult<RequestListResponseModel>> Filter([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                // A null result is replaced by an empty page with TotalItems 0, so the client
                // always gets the list shape and never 404 from this action.
                var result = await _requestService.Filter(s, cancellationToken);
                if (result == null)
                    return Ok(new RequestListResponseModel() { TotalItems = 0, Items = new List<RequestFilterResponseModel>() });
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.Filter");
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser")]
        public async Task<ActionResult<RequestsViewModel>> Create([FromBody] RequestsCreateModel d, CancellationToken cancellationToken)
        {
            // Create has no Route attribute, so it answers POST /api/requests. Invalid model
            // binding returns the ModelState errors as 400 before the service is called.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                var returnValue = await _requestService.Create(d, cancellationToken);
                return Ok(_mapper.Map<RequestsViewModel>(returnValue));
            }
            catch (ValidationException ex)
            {
                // A validation failure is the caller's input at fault. It is logged at Information
                // level and returned as 422, while any other exception is logged as an error and
                // returned as 400.
                _logger.LogInformation(ex, "Record validation failed is RequestsController.Create");
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.Create");
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser")]
        [Route("batchCreate")]
        public async Task<ActionResult<RequestsViewModel[]>> BatchCreate([FromBody] RequestsCreateModel[] records, CancellationToken cancellationToken)
        {
            // The service method is passed as a method group and is only invoked inside
            // HandleRecordOperation, after the ModelState check.
            return await HandleRecordOperation(_requestService.BatchCreate, records, cancellationToken);
        }

        [HttpPut]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser")]
        [Route("batchUpdate")]
        public async Task<ActionResult<RequestsViewModel[]>> BatchUpdate([FromBody] RequestsCreateModel[] records, CancellationToken cancellationToken)
        {
            // Updates use the same create model as BatchCreate; it is PUT rather than POST that
            // tells the two apart. Error mapping is identical, including 404 for "not found"
            // messages.
            return await HandleRecordOperation(_requestService.BatchUpdate, records, cancellationToken);
        }

        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser")]
        public async Task<ActionResult<RequestsViewModel>> Update(int ID, [FromBody] RequestsCreateModel d, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                // The route ID and the body are both given to the service, and the service decides
                // how they relate. A mismatch only affects the response if the service throws.
                var returnValue = await _requestService.Update(ID, d, cancellationToken);
                return Ok(_mapper.Map<RequestsViewModel>(returnValue));
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Record validation failed in RequestsController.Update");
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.Update");
                return BadRequest(ex.Message);
            }
        }

        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser")]
        public async Task<ActionResult<int>> Delete(int ID, CancellationToken cancellationToken)
        {
            try
            {
                // User.Identity?.Name is null when there is no identity. A successful call echoes
                // the requested ID back, not a value taken from the service.
                await _requestService.Delete(User.Identity?.Name, ID, User.Identity, cancellationToken);
                return Ok(ID);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.Delete");
                return BadRequest(ex.Message);
            }
        }

        [HttpGet("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequestUser, ReadOnly")]
        public async Task<ActionResult<RequestsViewModel>> Find(int id, CancellationToken cancellationToken)
        {
            try
            {
                // A missing record gives 404 and writes no audit entry. The "View" audit entry is
                // written only after a successful read and mapping, so an audit failure sends the
                // caller 400 instead of the record.
                var returnValue = await _requestService.GetById(id, cancellationToken);
                if (returnValue == null)
                    return NotFound();
                var _return = _mapper.Map<RequestsViewModel>(returnValue);
                await _historyService.CreateAuditLog("requests", returnValue.Id, "View", cancellationToken);
                return Ok(_return);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.Find");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Runs a batch operation and maps its errors to status codes. The catch order matters:
        /// ValidationException and InvalidOperationException must come before Exception, or they
        /// would be swallowed as 400. An InvalidOperationException whose message contains "not
        /// found" gives 404; the check is case-sensitive, so "Record 7 not found" gives 404 but
        /// "Record 7 Not Found" gives 422.
        /// </summary>
        private async Task<ActionResult<RequestsViewModel[]>> HandleRecordOperation(Func<RequestsCreateModel[], CancellationToken, Task<Requests[]>> recordOperation, RequestsCreateModel[] records, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                var returnValue = await recordOperation(records, cancellationToken);
                // The whole returned entity array is mapped in one call to RequestsViewModel[], so
                // the response keeps the service's order and count.
                return Ok(_mapper.Map<RequestsViewModel[]>(returnValue));
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Record validation failed in RequestsController.HandleRecordOperation");
                return UnprocessableEntity(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                _logger.LogInformation(ex, "Error when processing the record");
                if (ex.Message.Contains("not found"))
                    return NotFound(ex.Message);
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RequestsController.HandleRecordOperation");
                return BadRequest(ex.Message);
            }
        }
    }
}
