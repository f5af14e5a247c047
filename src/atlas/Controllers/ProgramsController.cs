using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using Asp.Versioning;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Collections;
using System.Linq.Dynamic.Core;

namespace atlas.Controllers
{
    [ApiController]
    [Authorize]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    [Route("/api/programs")]
    public class ProgramsController : ControllerBase
    {
        /// <summary>
        /// Only dotted identifier paths pass, e.g. "Status" or "Owner.LastName"; anything else is
        /// rejected before it reaches the dynamic LINQ parser, so request text cannot inject
        /// expressions into GroupBy.
        /// </summary>
        private static readonly Regex GroupingFieldPattern =
            new Regex(@"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$", RegexOptions.Compiled);

        private readonly IMapper _mapper;
        private readonly ILogger<ProgramsController> _logger;
        private readonly IProgramService _programService;
        private readonly IHistoryService _historyService;

        public ProgramsController(ILogger<ProgramsController> logger, IMapper mapper, IProgramService programService, IHistoryService historyService)
        {
            _logger = logger;
            _mapper = mapper;
            _programService = programService;
            _historyService = historyService;
        }

        /// <summary>
        /// Retrieves the total count of programs accessible to the user based on their role and program access.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("/api/programs/getCount")]
        public async Task<ActionResult<int>> GetCount(CancellationToken cancellationToken)
        {
            try
            {
                var programQuery = await _programService.GetCount(cancellationToken);
                return Ok(programQuery);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(GetCount)}");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Retrieves a list of programs accessible to the user based on their role and program access.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("/api/programs/getList")]
        public async Task<ActionResult<IEnumerable<ProgramIdAndTitleResponseModel>>> GetList(CancellationToken cancellationToken)
        {
            try
            {
                var programQuery = await _programService.GetList(cancellationToken);
                return Ok(programQuery);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(GetList)}");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Retrieves an MUI chart compliant data set of the programs accessible to the user based on their role and program
        /// access.
        /// </summary>
        /// <param name="groupingFieldName">The name of the property to group the programs by</param>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("dashboard/{groupingFieldName}")]
        public async Task<ActionResult<FieldGroupingResponseModel>> Dashboard(string groupingFieldName, CancellationToken cancellationToken)
        {
            try
            {
                var programQuery = _programService.GetByUser(cancellationToken);
                if (programQuery == null)
                    return NotFound();

                // The pattern check runs after the service call, so a null query answers 404 even
                // when the field name is bad. A null name is checked first because Regex.IsMatch
                // throws on null. The name must also be a property path of a program, which an
                // unknown property or a user's secret such as ProgramManager.PasswordHash is not.
                if (groupingFieldName == null || !GroupingFieldPattern.IsMatch(groupingFieldName) || !atlas.Helpers.QueryHelper.IsPropertyPath(programQuery.ElementType, groupingFieldName))
                    return BadRequest("Invalid grouping field name.");

                // Grouping yields at most ten Name/Count pairs ordered by key.
                var result = programQuery.GroupBy(groupingFieldName).Select("new(Key AS Name, COUNT() AS Count)")
                    .OrderBy("Name").Take(10);

                // The query is only executed here, so grouping errors from the database surface at
                // this await, not on the lines above.
                var listResult = await result.ToDynamicListAsync(cancellationToken);
                return Ok(listResult);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(Dashboard)}");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Retrieves an MUI Gantt Chart compliant data set of the issues associated with the specified program, where the
        /// issue status is not 'Closed', 'Cancelled', 'Backlog' or 'Draft'.
        /// </summary>
        /// <param name="intId">The ID of the program.</param>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("ganttChart/{intId}")]
        [Obsolete("Use Issues.IssueCountSummary and Issues.FilterAllByParent instead")]
        public async Task<ActionResult<IEnumerable<dynamic>>> GanttChart(int intId,
            CancellationToken cancellationToken, [FromServices] IIssueService issueService)
        {
            try
            {
                // A null query means no issue source for this program and answers an empty list
                // with 200, unlike Dashboard, which answers 404 on null.
                var issues = issueService.GetAllIssuesQuery(intId, "programs");
                if (issues == null) return Ok(Enumerable.Empty<dynamic>());
                // The excluded statuses are compared as exact strings, so a status in another
                // letter case is not filtered out.
                var issueResults = await issues.Where(x => x.Status != "Closed" && x.Status != "Cancelled" &&
                                                           x.Status != "Backlog" && x.Status != "Draft")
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
                    }).OrderBy(x => x.end).Take(1000)
                    .ToListAsync(cancellationToken);

                return Ok(issueResults);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(GanttChart)}");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Retrieves a collection of graph data significant to the programs accessible to the user, based on the search
        /// model.
        /// </summary>
        /// <remarks>The returned data may vary depending on the search criteria provided.</remarks>
        /// <param name="s">The search model used to filter the programs.</param>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("graph")]
        public async Task<ActionResult<List<dynamic>>> Graph([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                var programQuery = await _programService.Graph(s, cancellationToken);
                return programQuery == null ? NotFound() : Ok(programQuery);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(Graph)}");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Filters the list of programs based on the specified search criteria.
        /// </summary>
        /// <remarks>The returned list of programs is determined by the search criteria provided in the
        /// SearchModel object. The result is an asynchronous operation that returns a ProgramListResponseModel
        /// containing the filtered programs.</remarks>
        /// <param name="s">The search model containing the criteria used to filter programs.</param>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("filter")]
        public async Task<ActionResult<ProgramListResponseModel>> Filter([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                var programQuery = await _programService.Filter(s, cancellationToken);

                // An empty result is sent as a zero-count list rather than 404, so callers can
                // always read TotalItems and Items.
                if (programQuery == null)
                    return Ok(new ProgramListResponseModel { TotalItems = 0, Items = new List<ProgramFilterResponseModel>() });

                return Ok(programQuery);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in ProgramController.{nameof(Filter)}");
                return BadRequest(ex.Message);
            }
        }


        /// <summary>
        /// Retrieves a list of programs that match the specified custom field name and value.
        /// </summary>
        /// <remarks>This method performs an asynchronous operation to query programs based on the
        /// provided custom field name and value. It is intended to be called as part of an asynchronous workflow to
        /// avoid blocking the calling thread.</remarks>
        /// <param name="customFieldName">The name of the custom field to filter by. This cannot be null or empty.</param>
        /// <param name="customFieldValue">The value of the custom field to filter by. This cannot be null or empty.</param>
        /// <returns>An <see cref="ActionResult{T}"/> containing a <see cref="ProgramResponseModel"/> if the operation is
        /// successful; otherwise, an <see cref="ActionResult{T}"/> with an appropriate error status code.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        [Route("/api/programs/queryByCustomField/{customFieldName}/{customFieldValue}")]
        public async Task<ActionResult<ProgramResponseModel>> QueryByCustomField(string customFieldName,
            string customFieldValue, CancellationToken cancellationToken)
        {
            try
            {
                var programQuery =
                    await _programService.GetByCustomField(customFieldName, customFieldValue, cancellationToken);
                // Only a null from the service gives 404; an empty collection maps to an empty
                // list and returns 200. The list, not a single ProgramResponseModel, is what goes
                // out.
                if (programQuery == null) return NotFound();
                var list = _mapper.Map<List<ProgramResponseModel>>(programQuery);
                return Ok(list);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(QueryByCustomField)}");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Creates a new program based on the provided creation model.
        /// </summary>
        /// <remarks>This method performs an asynchronous operation to create a new program. It is
        /// expected to be called with a valid <paramref name="d"/> instance, which contains the necessary information
        /// for program creation. The method returns an <see cref="ActionResult"/> that indicates the outcome of the
        /// creation process, including validation errors and exceptions that may occur during the operation.</remarks>
        /// <param name="d">The model containing the details of the program to be created. This parameter must not be null and should
        /// conform to the expected structure defined by <see cref="ProgramCreateModel"/>.</param>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser")]
        public async Task<ActionResult<ProgramResponseModel>> Create([FromBody] ProgramCreateModel d, CancellationToken cancellationToken)
        {
            // Model validation runs before the try block, so binding errors answer 400 with field
            // details, while service-side ValidationException answers 422.
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                var result = await _programService.Create(d, cancellationToken);
                return Ok(_mapper.Map<ProgramResponseModel>(result));
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Record validation failed is ProgramsController.Create");
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(Create)}");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Creates multiple program records based on the provided data.
        /// </summary>
        /// <param name="records">An array of program creation models that contain the data for each program to be created.</param>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser")]
        [Route("batchCreate")]
        public async Task<ActionResult<ProgramResponseModel[]>> BatchCreate([FromBody] ProgramCreateModel[] records,
            CancellationToken cancellationToken)
        {
            // Create and update share HandleRecordOperation, so both batch endpoints map
            // exceptions to status codes the same way.
            var result = await HandleRecordOperation(_programService.BatchCreate, records, cancellationToken);
            return result;
        }

        /// <summary>
        /// Updates multiple program records based on the provided data.
        /// </summary>
        /// <param name="records">An array of program creation models that contain the data for each program to be updated.</param>
        [HttpPut]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser")]
        [Route("batchUpdate")]
        public async Task<ActionResult<ProgramResponseModel[]>> BatchUpdate([FromBody] ProgramCreateModel[] records,
            CancellationToken cancellationToken)
        {
            var result = await HandleRecordOperation(_programService.BatchUpdate, records, cancellationToken);
            return result;
        }

        /// <summary>
        /// Updates the program with the specified ID using the provided program data.
        /// </summary>
        /// <param name="ID">The unique identifier of the program to update.</param>
        /// <param name="d">The program data used to update the program. Must not be null.</param>
        /// <returns>An <see cref="ActionResult{ProgramResponseModel}"/> containing the updated program if the update is
        /// successful; otherwise, an appropriate error result.</returns>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser")]
        public async Task<ActionResult<ProgramResponseModel>> Update(int ID, [FromBody] ProgramCreateModel d, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                // The route ID picks the record; the body model carries no ID of its own here, so
                // the URL alone decides which program changes.
                var result = await _programService.Update(ID, d, cancellationToken);
                return Ok(_mapper.Map<ProgramResponseModel>(result));
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Record validation failed in ProgramsController.Update");
                return UnprocessableEntity(ex.Message);
            }
            catch (ApplicationException ex)
            {
                _logger.LogInformation(ex, "Error when updating the record in ProgramsController.Update");
                //return proper response code if the error is a not found error
                if (ex.Message.Contains("not found")) return NotFound(ex.Message);
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(Update)}");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the program with the specified ID asynchronously.
        /// </summary>
        /// <param name="ID">The unique identifier of the program to be deleted.</param>
        /// <returns>Returns an <see cref="ActionResult{T}"/> containing the ID of the deleted program if the operation is
        /// successful. Returns a not found result if the program cannot be found or a bad request result in case of other
        /// errors.</returns>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser")]
        public async Task<ActionResult<int>> Delete(int ID, CancellationToken cancellationToken)
        {
            try
            {
                // The user name and identity are passed so the service can decide on its own
                // whether this user may delete the record.
                var isValid = await _programService.Delete(User.Identity?.Name, ID, User.Identity, cancellationToken);
                if (isValid)
                    return Ok(ID);
            }
            catch (DbUpdateException ex)
            {
                var errorMessage = ex.Message;
                // A DbUpdateException maps to 400 only for the exact message shown; any other
                // message, whatever its cause, is reported as 404.
                return errorMessage switch
                {
                    "Record Id not valid for update" => BadRequest("Invalid ID provided for deleting the record."),
                    _ => NotFound("Record not found")
                };
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(Delete)}");
                return BadRequest(ex.Message);
            }

            // Reached only when the service returns false without throwing; the body is -1 rather
            // than an error text.
            return BadRequest(-1);
        }

        /// <summary>
        /// Retrieves a program by its unique identifier asynchronously.
        /// </summary>
        /// <param name="id">The unique identifier of the program to retrieve.</param>
        [HttpGet("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProgramUser, ReadOnly")]
        public async Task<ActionResult<ProgramResponseModel>> Find(int id, CancellationToken cancellationToken)
        {
            try
            {
                // A program the service does not return for this user answers 404, and no audit
                // entry is written for it.
                var item = await _programService.GetById(id, cancellationToken);
                if (item == null) return NotFound();

                var result = _mapper.Map<ProgramResponseModel>(item);
                // The view is audited after mapping and before the response, so a failing audit
                // write turns the whole request into a 400 even though the program was found.
                await _historyService.CreateAuditLog(
                    "programs",
                    item.Id,
                    nameof(AuditAction.View),
                    cancellationToken);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(Find)}");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Manages the processing of a batch of program creation or update requests, handling validation and exception
        /// scenarios.
        /// </summary>
        /// <remarks>This method abstracts the common logic used to handle the batch processing of
        /// program data, including validation and exception handling. It ensures that any validation issues or exceptions
        /// are appropriately logged and returned in a structured format.</remarks>
        /// <param name="recordOperation">A delegate that defines the operation to be performed on the array of program creation models, such as
        /// create or update.</param>
        /// <param name="records">The array of program creation models to be processed.</param>
        /// <returns>An <see cref="ActionResult{ProgramResponseModel[]}"/> indicating the result of the operation,
        /// including validation errors or exception information.</returns>
        private async Task<ActionResult<ProgramResponseModel[]>> HandleRecordOperation(
            Func<ProgramCreateModel[], CancellationToken, Task<Programs[]>> recordOperation, ProgramCreateModel[] records,
            CancellationToken cancellationToken)
        {
            // Checked again here because the batch actions reach this method directly; an invalid
            // element in the array stops the whole batch before the service runs.
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                // The delegate decides whether records are created or updated; the result array is
                // mapped element by element into the response.
                var result = await recordOperation(records, cancellationToken);
                return Ok(_mapper.Map<ProgramResponseModel[]>(result));
            }
            // If the service throws a ValidationException, return a 422 Unprocessable Entity response
            // to the client, with the validation errors
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Record validation failed in ProgramsController.HandleRecordOperation");
                return UnprocessableEntity(ex.Message);
            }
            // If the service throws an InvalidOperationException, return a 404 NotFound response when the record
            // was not found, otherwise a 422 Unprocessable Entity response, with the exception message
            catch (InvalidOperationException ex)
            {
                _logger.LogInformation(ex, "Error when processing the record");
                // As in Update, only the message text separates 404 from 422, and here the trigger
                // is InvalidOperationException rather than ApplicationException.
                if (ex.Message.Contains("not found")) return NotFound(ex.Message);
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure, including a cancelled request, becomes a 400 carrying the
                // exception message.
                _logger.LogError(ex, $"Error in {nameof(ProgramsController)}.{nameof(HandleRecordOperation)}");
                return BadRequest(ex.Message);
            }
        }
    }
}
