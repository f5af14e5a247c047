/*
 * Serves the REST API for questionnaire instances, which are filled-in copies of a parent
 * questionnaire whose questions and answers are stored as a JSON string in JsonData. Most
 * endpoints read through the data repository. The anonymous link endpoints read and save through
 * the DbContext directly and check an access code when the caller is not signed in. Response
 * endpoints deserialize JsonData, merge the incoming answers and serialize it back, then mirror
 * each answer into Properties rows through SaveQuestionsAsProperties. State endpoints move an
 * instance between Incomplete, SubmittedForFeedback, Accepted and Rejected, and some of them also
 * write a history entry or send email.
 */
using System.Security.Cryptography;
using Asp.Versioning;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Linq.Dynamic.Core;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Application.Models;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// The class-level Authorize applies to every action, and AllowAnonymous opens only the link,
/// response and submit endpoints. Both API versions share the route, and MapToApiVersion splits the
/// two create actions by version.
/// </summary>
[Authorize]
[ApiVersion("1.0")]
[ApiVersion("2.0")]
[ApiController]
[Route("/api/questionnaireInstances")]
public class QuestionnaireInstancesController(
    IAtlasDataRepository atlasDataRepository,
    IMapper mapper,
    IUserService userSvc,
    ATLASDbContext atlasDbContext,
    QuestionnaireService questionnaireService,
    ILogger<QuestionnaireInstancesController> logger)
    : Controller
{
    /// <summary>
    /// The primary-constructor parameters are copied into readonly fields, and every action reads
    /// the fields.
    /// </summary>
    private readonly IAtlasDataRepository _atlasDataRepository = atlasDataRepository;
    private readonly IMapper _mapper = mapper;
    private readonly ILogger<QuestionnaireInstancesController> _logger = logger;
    private readonly IUserService _userSvc = userSvc;
    private readonly ATLASDbContext _atlasDbContext = atlasDbContext;
    private readonly QuestionnaireService _questionnaireService = questionnaireService;
    /// <summary>
    /// ReopenInstance compares the service's return string to this text exactly. Any other string
    /// counts as a failed send and is returned to the client as a 400.
    /// </summary>
    private const string EmailSentSuccessfullyMessage = "Email sent successfully.";



    /// <summary>
    /// Retrieves the count of questionnaire instances.
    /// </summary>
    /// <returns></returns>

    [HttpGet]
    [Route("/api/questionnaireInstances/getCount")]
    public async Task<int> GetCount()
    {
        // Counts every QuestionnaireInstances row that the repository's Read returns, with no
        // search filter applied.
        var ri = _atlasDataRepository.Read<QuestionnaireInstances>();
        var count = await ri.CountAsync();

        return count;
    }


    /// <summary>
    /// Retrieves grouped data by QuestionnaireInstances.
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>

    [HttpPost]
    [Route("/api/questionnaireInstances/graph")]
    public async Task<dynamic> Graph([FromBody] SearchModel s)
    {
        // The base query and the filter query both come from the same SearchModel, so the groups
        // are counted over the same rows that Filter would list.
        var ri = _atlasDataRepository.Read<QuestionnaireInstances>().AsQueryable();
        ri = ri.QuestionnaireInstanceBaseQuery(s);
        ri = ri.FilterQuery(s);
        // GroupBy is a free string that goes into a dynamic LINQ expression. It is accepted only
        // when it names a property path on QuestionnaireInstances, and anything else gets a 400.
        if (!QueryHelper.IsPropertyPath(typeof(QuestionnaireInstances), s.GroupBy))
            return BadRequest();

        // Each group comes back as an object with Name holding the group key and Count holding its
        // row count, sorted by Name. For example, grouping by a state property gives one entry per
        // distinct state.
        var data = await ri.GroupBy(s.GroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .ToDynamicListAsync();

        return data;
    }



    /// <summary>
    /// Retrieves a list of questionnaire instances based on the provided search model.
    /// </summary>

    [HttpPost]
    [Route("filterQuestionnaireInstances")]
    public async Task<ListView<QuestionnaireInstanceViewModel>> Filter([FromBody] SearchModel s)
    {
        // The three Includes load the single assignee, the reviewer and the assignee link rows
        // with their users, which the view-model mapping below reads. AsSplitQuery loads them in
        // separate SQL queries instead of one joined result.
        var ri = _atlasDataRepository
            .Read<QuestionnaireInstances>()
            .Include(x => x.Assignee)
            .Include(x => x.Reviewer)
            .Include(x => x.Assignees)
            .ThenInclude(assignee => assignee.Assignee)
            .AsSplitQuery()
            .AsQueryable();

        // The same search and filter helpers as Graph are applied before counting, so TotalItems
        // matches the filtered set.
        ri = ri.QuestionnaireInstanceBaseQuery(s);
        ri = ri.FilterQuery(s);
        // The count is taken before SortAndPageQuery, so TotalItems is the full filtered total and
        // not just the size of the page.
        var totalItems = ri.Count();
        // Sorting and paging come from the SearchModel. Only this page is loaded by ToListAsync
        // below.
        ri = ri.SortAndPageQuery(s);

        var result = new ListView<QuestionnaireInstanceViewModel>();
        // The client link is built from the request's Origin header. Each item's Link is this
        // prefix plus the instance UUID.
        var url = $"{Request.Headers.Origin}/questionnaires/response/";

        var vm = new List<QuestionnaireInstanceViewModel>();
        var data = await ri.ToListAsync();
        foreach (var i in data)
        {
            // Each row's stored JSON is parsed and mapped by the questionnaire service into
            // question models. These carry Required, AskQuestion, QuestionType and Response.
            var allQuestions = JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(i.JsonData ?? string.Empty);
            var questionData = _questionnaireService.MapQuestionParseModel(allQuestions);
            // The denominator counts required, asked questions that are not informational text.
            // The numerator counts required, asked questions with a non-empty Response.
            var numOfQuestions = questionData.Count(x => x.QuestionType != QuestionnaireQuestionTypes.InformationalText && x.Required && x.AskQuestion);
            var responses = questionData.Count(x => x.Response != string.Empty && x.Required && x.AskQuestion);
            // For example, 4 counted questions with 3 answered gives 3 / 4 * 100 = 75. With no
            // counted questions and no answers, 0 / 0 gives NaN.
            var percentComplete = (double)responses / numOfQuestions * 100;

            // NaN is the 0 / 0 case, meaning there are no required questions. It is shown as 0
            // percent.
            if (double.IsNaN(percentComplete))
            {
                percentComplete = 0;
            }
            // Math.Round with zero digits uses round-half-to-even, so 62.5 becomes 62 and 87.5
            // becomes 88.
            var departmentResponse = Convert.ToInt32(Math.Round(percentComplete, 0));

            // Maps the instance state to a passing status. States without a case, such as
            // Completed, fall to the default and show as Incomplete.
            var status = i.InstanceState switch
            {
                QuestionnaireInstanceState.Incomplete => QuestionnairePassingStatuses.Incomplete,
                QuestionnaireInstanceState.SubmittedForFeedback => QuestionnairePassingStatuses.Submitted,
                QuestionnaireInstanceState.Accepted => QuestionnairePassingStatuses.Accepted,
                QuestionnaireInstanceState.Rejected => QuestionnairePassingStatuses.Rejected,
                _ => QuestionnairePassingStatuses.Incomplete
            };
            var assigneeEmail = string.Empty;
            var assigneeName = string.Empty;
            var ID = string.Empty;
            // Assignee fields stay empty strings when there are no assignee link rows. Otherwise
            // each assignee becomes "email\n (Last, First)", and the entries are joined with ", ".
            if (i.Assignees.Count > 0)
            {
                assigneeName = string.Join(", ", i.Assignees.Select(assignee =>
                    assignee.Assignee.Email + "\n (" + assignee.Assignee.LastName + ", " + assignee.Assignee.FirstName + ")"));
                ID = i.Assignee?.Id;
                assigneeEmail = i.Assignee?.Email;
            }
            var reviewerName = string.Empty;
            var reviewerId = string.Empty;
            var reviewerMail = string.Empty;
            // Reviewer name, id and email stay empty strings when no reviewer is loaded. The name
            // is formatted as "Last, First".
            if (i.Reviewer != null)
            {
                reviewerName = i.Reviewer.LastName + ", " + i.Reviewer.FirstName;
                reviewerId = i.Reviewer.Id;
                reviewerMail = i.Reviewer.Email;
            }

            // AssigneesFlat and AssigneeName both receive the joined assignee text. AssigneeId and
            // AssigneeEmail come from the single Assignee navigation, not from the list.
            var instance = new QuestionnaireInstanceViewModel
            {
                Id = i.Id,
                UUID = i.UUID,
                Title = i.Title,
                Rules = i.Rules,
                ParentQuestionnaireId = i.ParentQuestionnaireId,
                CreatedById = i.CreatedById,
                DateCreated = i.DateCreated,
                LastUpdatedById = i.LastUpdatedById,
                DateLastUpdated = i.DateLastUpdated,
                JsonData = i.JsonData,
                IsPublic = i.IsPublic,
                TenantsId = i.TenantsId,
                DueDate = i.DueDate,
                AssigneesFlat = assigneeName,
                Assignees = i.Assignees.Select(assignee => assignee.AssigneeId).ToList(),
                AssigneeName = assigneeName,
                AssigneeId = ID,
                AssigneeEmail = assigneeEmail,
                ReviewerName = reviewerName,
                ReviewerId = reviewerId,
                ReviewerEmail = reviewerMail,
                ActiveStatus = i.ActiveStatus,
                PassingStatus = status,
                Recurrence = i.Recurrence,
                Link = url + i.UUID,
                InstanceState = i.InstanceState,
                PercentComplete = departmentResponse,
                AccessCode = i.AccessCode,
                Email = i.EmailList,
                Score = i.Score,
                Grade = i.Grade
            };
            vm.Add(instance);
        }

        // Items holds only the current page, while TotalItems is the pre-paging count taken above.
        result.TotalItems = totalItems;
        result.Items = vm;

        return result;
    }



    /// <summary>
    /// Retrieves a list of questionnaire instances for a specific parent questionnaire.
    /// </summary>
    /// <param name="parentQuestionnaireId"></param>

    [HttpGet]
    [Route("/api/questionnaireInstances/getAllByParent/{parentQuestionnaireId}")]
    public async Task<ActionResult<List<QuestionnaireInstanceViewModel>>> GetAllByParent(int parentQuestionnaireId)
    {
        // An invalid route value such as a non-integer id is rejected here, before any database
        // read.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // The parent questionnaire is loaded only to tell a missing parent (404) apart from a
        // parent that has no instances.
        var parentQuestionnaire = await _atlasDataRepository.Read<Questionnaires>().FirstOrDefaultAsync(q => q.Id == parentQuestionnaireId);

        if (parentQuestionnaire == null)
        {
            return NotFound("Parent questionnaire was not found.");
        }

        // Only active instances of the parent are returned.
        var questionnaireInstances = await _atlasDataRepository.Read<QuestionnaireInstances>()
            .Where(d => d.ParentQuestionnaireId == parentQuestionnaireId && d.ActiveStatus)
            .ToListAsync();

        // When there are no rows, an empty list is returned, so a known parent with no instances
        // still gets a 200.
        return Ok(questionnaireInstances.Any()
            ? new QuestionnaireInstanceViewModel().MapFrom(questionnaireInstances)
            : new List<QuestionnaireInstanceViewModel>());
    }

    /// <summary>
    /// Retrieves all completed questionnaire instances for a specific parent questionnaire.
    /// </summary>
    /// <param name="parentQuestionnaireId"></param>

    [HttpGet]
    [Route("/api/questionnaireInstances/getAllCompletedByParent/{parentQuestionnaireId}")]
    public async Task<ActionResult<List<QuestionnaireInstanceViewModel>>> GetAllCompletedByParent(
        int parentQuestionnaireId)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        var parentQuestionnaire = await _atlasDataRepository.Read<Questionnaires>().FirstOrDefaultAsync(q => q.Id == parentQuestionnaireId);

        if (parentQuestionnaire == null)
        {
            return NotFound("Parent questionnaire was not found.");
        }

        // Unlike GetAllByParent, this query has no ActiveStatus filter, so inactive instances are
        // checked too.
        var questionnaireInstances = await _atlasDataRepository.Read<QuestionnaireInstances>()
            .Where(d => d.ParentQuestionnaireId == parentQuestionnaireId)
            .ToListAsync();

        var completedInstances = new List<QuestionnaireInstances>();

        // Each instance is scored the same way as in Filter, and it is kept only when every
        // required, asked question is answered.
        foreach (var instance in questionnaireInstances)
        {
            var allQuestions = JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(instance.JsonData ?? string.Empty);
            var questionData = _questionnaireService.MapQuestionParseModel(allQuestions);
            var numOfQuestions = questionData.Count(x => x.QuestionType != QuestionnaireQuestionTypes.InformationalText && x.Required && x.AskQuestion);
            var responses = questionData.Count(x => x.Response != string.Empty && x.Required && x.AskQuestion);
            // For example, 5 counted questions with 5 answers gives exactly 100. A 0 / 0 instance
            // gives NaN, which never equals 100, so it is left out.
            var percentComplete = (double)responses / numOfQuestions * 100;

            // The comparison is on the unrounded value, so 199 of 200 (99.5 percent) does not
            // count as complete.
            if (percentComplete == 100)
            {
                completedInstances.Add(instance);
            }
        }


        // Which branch runs depends on whether the parent has any instances at all. When it does,
        // the possibly empty list of complete instances is mapped.
        return Ok(questionnaireInstances.Any()
            ? new QuestionnaireInstanceViewModel().MapFrom(completedInstances)
            : new List<QuestionnaireInstanceViewModel>());
    }



    /// <summary>
    /// Lists the instances attached to another record, found by its numeric ParentId and the
    /// ParentModule string. Each row is a lightweight projection rather than a full view model.
    /// </summary>
    [HttpGet]
    [Route("/api/questionnaireInstances/getListByParent/{intParentId}/{strModule}")]
    public async Task<ActionResult<List<QuestionnaireInstanceViewModel>>> GetListByParent(int intParentId, string strModule)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // The projection is translated to SQL. Names are built as "Last, First", and Status
            // becomes the text "Active" or "Not Active".
            var result = await _atlasDataRepository.Read<QuestionnaireInstances>()
                .Where(d => d.ParentId == intParentId && d.ParentModule == strModule)
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    x.AssigneeId,
                    x.DateCreated,
                    AssigneeName = x.Assignee.LastName + ", " + x.Assignee.FirstName,
                    x.CreatedById,
                    CreatedByName = x.CreatedBy.LastName + ", " + x.CreatedBy.FirstName,
                    Status = x.ActiveStatus ? "Active" : "Not Active"
                })
                .ToListAsync();

            return Ok(result);
        }
        catch (Exception e)
        {
            // Any failure in the query is returned as a 400 carrying the exception message.
            return BadRequest(e.Message);
        }
    }


    /// <summary>
    /// Creates a new questionnaire instance.(v2)
    /// </summary>
    /// <param name="d"></param>
    /// <returns></returns>

    [HttpPost]
    [MapToApiVersion("2.0")]
    public async Task<ActionResult<QuestionnaireInstanceViewModel>> CreateV2([FromBody] QuestionnaireInstanceModel d)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // The service returns an empty string when the model is valid. Any other text is the error
        // sent back as a 400.
        var errorMessage = _questionnaireService.ValidateCreateModel(d);
        if (errorMessage != string.Empty)
        {
            return BadRequest(errorMessage);
        }

        try
        {
            // The service builds and stores the instance. An exception from it becomes a 400 that
            // includes its message.
            var createdInstance = await _questionnaireService.CreateQuestionnaireInstance(d);
            return Ok(_mapper.Map<QuestionnaireInstanceViewModel>(createdInstance));
        }
        catch (Exception ex)
        {
            return BadRequest("Failed to create questionnaire instance: " + ex.Message);
        }
    }



    /// <summary>
    /// Creates a new questionnaire instance.(v1)
    /// </summary>
    /// <param name="d"></param>
    /// <returns></returns>
    
    [HttpPost]
    [Obsolete("This endpoint is deprecated and will be removed in a future version. Use the v2 endpoint instead.")]
    [MapToApiVersion("1.0")]
    public async Task<ActionResult<QuestionnaireInstanceViewModel>> Create([FromBody] QuestionnaireInstanceCreateModel d)
    {
        // The Warning header (code 299) is added before validation, so error responses from this
        // endpoint carry it too.
        HttpContext.Response.Headers.Append("Warning", "299 - Deprecated API - This endpoint is deprecated and will be removed in a future version. Use the v2 endpoint instead.");

        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // Uses this controller's own title check. An empty string means the model is valid.
        var bError = ValidateCreateModel(d);
        if (bError != string.Empty)
        {
            return BadRequest(bError);
        }

        // Tenant and user id are looked up from the signed-in user name. They are stamped on both
        // the instance and its assignee link row.
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);

        var user = await _userSvc.GetUserIdByUserName(User.Identity?.Name);

        // Token is a random 9-digit number, because GetInt32 draws from 100000000 up to 999999999
        // (the upper bound is exclusive). Every new instance starts as Incomplete, and both
        // timestamps are the same UTC time.
        var qi = new QuestionnaireInstances
        {
            UUID = Guid.NewGuid().ToString(),
            ReviewerId = d.ReviewerId,
            ParentQuestionnaireId = d.ParentQuestionnaireId,
            ParentId = d.ParentId,
            ParentModule = d.ParentModule,
            Token = RandomNumberGenerator.GetInt32(100000000, 1000000000),
            CreatedById = user,
            DateCreated = DateTime.UtcNow,
            LastUpdatedById = user,
            DateLastUpdated = DateTime.UtcNow,
            TenantsId = tenantId,
            IsPublic = d.IsPublic,
            JsonData = d.JsonData,
            Title = d.Title,
            InstanceState = QuestionnaireInstanceState.Incomplete,
            Score = d.Score,
            Grade = d.Grade,
            EmailList = d.EmailList,
            AssigneeId = d.AssigneeId
        };

        // One link row is created for d.AssigneeId and points back to the new instance through
        // Instance, so one save stores both.
        var assignee = new QuestionnaireInstanceAssignee
        {
            AssigneeId = qi.AssigneeId,
            Instance = qi,
            TenantsId = tenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = user,
            LastUpdatedById = user
        };

        // Adding the row to qi.Assignees makes the mapped response include this single assignee.
        qi.Assignees.Add(assignee);

        // The instance is saved before mapping, so the response carries the values held on qi
        // after the save.
        await _atlasDataRepository.AddOrUpdate(qi);

        return Ok(_mapper.Map<QuestionnaireInstanceViewModel>(qi));
    }


    /// <summary>
    /// Updates an existing questionnaire instance.
    /// </summary>

    [HttpPut("{ID}")]
    public async Task<ActionResult<QuestionnaireInstanceCreateModel>> Update(int ID, [FromBody] QuestionnaireInstanceCreateModel d)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);

        var user = await _userSvc.GetUserIdByUserName(User.Identity?.Name);

        // The route ID picks the record. The body's Id is checked only for being positive and is
        // never compared to the route ID.
        var qi = await _atlasDataRepository.Read<QuestionnaireInstances>().Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

        // A missing record gives 404 before any body validation runs.
        if (qi == null)
        {
            return NotFound();
        }
        // The title check runs first, but its result is returned only after the Id check, so an
        // invalid Id takes precedence.
        var error = ValidateCreateModel(d);
        if (d.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record."); 
        }
        if (error != string.Empty)
        {
            return BadRequest(error);
        }

        // The record's tenant is replaced with the caller's tenant on every update.
        qi.TenantsId = tenantId;
        qi.DateLastUpdated = DateTime.UtcNow;
        qi.LastUpdatedById = user;
        // Only Title, ParentQuestionnaireId, JsonData, Score and Grade come from the body. State,
        // assignees and reviewer are left unchanged.
        qi.Title = d.Title;
        qi.ParentQuestionnaireId = d.ParentQuestionnaireId;

        qi.JsonData = d.JsonData;
        qi.Score = d.Score;
        qi.Grade = d.Grade;


        await _atlasDataRepository.AddOrUpdate(qi);

        // This runs after the save so that the question properties are written from the newly
        // stored JsonData.
        await SaveQuestionsAsProperties(qi);

        // The response echoes the request body rather than the stored record.
        return Ok(d);
    }


    /// <summary>
    /// Validates the questionnaire instance create model.
    /// </summary>
    /// <param name="q"></param>
    /// <returns></returns>

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string ValidateCreateModel(QuestionnaireInstanceCreateModel q)
    {
        // Messages are appended with a trailing newline, and an empty result means valid.
        var err = string.Empty;
        // Title is trimmed first, so a title made only of spaces counts as missing.
        if (string.IsNullOrEmpty(q.Title.Trim()))
        {
            err += "Name is required.\n";
        }

        return err;
    }

    /// <summary>
    /// Saves the questions as properties in the database.
    /// </summary>
    /// <param name="qi"></param>
    /// <returns></returns>

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public async Task<bool> SaveQuestionsAsProperties(QuestionnaireInstances qi)
    {
        // Returns false without writing anything when model binding failed. Callers ignore the
        // return value.
        if (!ModelState.IsValid) return false;

        // The stored JSON is parsed and mapped by the same service path that the list and response
        // endpoints use.
        var questions = JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(qi.JsonData ?? string.Empty);
        var instanceQuestions = _questionnaireService.MapQuestionParseModel(questions);

        // An instance with no questions writes no properties and returns false.
        if (instanceQuestions.Count <= 0) return false;

        // Existing property rows are loaded once, and a question's QUID is matched against each
        // row's Key.
        var existingProperties = await _atlasDataRepository.Read<Properties>()
            .Where(x => x.ParentId == qi.Id && x.ParentModule == "questionnaireinstances")
            .ToListAsync();

        var questionControls = _atlasDbContext.questionControl;
        var questions2 = _atlasDbContext.Questions;
        // Joins question controls to questions and questions to questionnaires, keeping only links
        // for this instance's parent questionnaire. The result is a list of QuestionId and
        // SecurityControlId pairs held in memory for the loop below.
        var qControlsQuestions = await questionControls.Join(questions2, qc => qc.QuestionId, qu => qu.Id,
            (qc, qu) => new { QuestionControl = qc, Question = qu })
            .Join(_atlasDbContext.Questionnaires, joined => joined.Question.ParentQuestionnaireId, q => q.Id,
                (joined, q) => new { joined.QuestionControl, joined.Question, Questionnaire = q })
            .Where(result => result.Questionnaire.Id == qi.ParentQuestionnaireId)
            .Select(result => new { result.QuestionControl.QuestionId, result.QuestionControl.SecurityControlId })
            .ToListAsync();

        // Each question either updates the property whose Key equals its QUID or creates a new
        // one. Either way, it is linked to a security control when one is mapped.
        foreach (var q in instanceQuestions)
        {
            // Find returns the first control linked to the question, so only one SecurityControlId
            // is stored even when several are linked.
            var qc = qControlsQuestions.Find(x => x.QuestionId == q.Id);

            // New rows are added to this list inside the loop. A later question with the same QUID
            // therefore finds that row and updates it instead of creating a second one.
            var existingProperty = existingProperties.Find(x => x.Key == q.QUID);

            // New rows copy IsPublic, tenant and the last updater from the instance, and use the
            // question's Response as Value and its Prompt as Label.
            if (existingProperty == null)
            {
                var prop = new Properties
                {
                    ParentId = qi.Id,
                    ParentModule = "questionnaireinstances",
                    Key = q.QUID,
                    Value = q.Response,
                    Label = q.Prompt,
                    IsPublic = qi.IsPublic,
                    TenantsId = qi.TenantsId,
                    DateCreated = DateTime.UtcNow,
                    CreatedById = qi.LastUpdatedById,
                    DateLastUpdated = DateTime.UtcNow,
                    LastUpdatedById = qi.LastUpdatedById,
                    OtherAttributes = ""
                };

                // With a control link, the property points at that security control. Without one,
                // SecondaryId is null and SecondaryModule is empty.
                if (qc != null)
                {
                    prop.SecondaryId = qc.SecurityControlId;
                    prop.SecondaryModule = "security-controls";
                }
                else
                {
                    prop.SecondaryId = null;
                    prop.SecondaryModule = "";
                }

                // Adding the new row to the same list lets the single AddOrUpdate call below write
                // both new and changed rows.
                existingProperties.Add(prop);
            }
            else
            {
                // Value, Label and the audit fields are overwritten with the current answer every
                // time, even when the answer is unchanged.
                existingProperty.Value = q.Response;
                existingProperty.Label = q.Prompt;
                existingProperty.OtherAttributes = "";
                existingProperty.DateLastUpdated = DateTime.UtcNow;
                existingProperty.LastUpdatedById = qi.LastUpdatedById;

                // The control link is recomputed for each save, so a link that was removed clears
                // SecondaryId and SecondaryModule.
                if (qc != null)
                {
                    existingProperty.SecondaryId = qc.SecurityControlId;
                    existingProperty.SecondaryModule = "security-controls";
                }
                else
                {
                    existingProperty.SecondaryId = null;
                    existingProperty.SecondaryModule = "";
                }

                existingProperties.Add(existingProperty);
            }
        }

        // All created and updated property rows are passed to the repository in one call.
        await _atlasDataRepository.AddOrUpdate<Properties>(existingProperties);

        return true;
    }


    /// <summary>
    /// Same title rule as ValidateCreateModel, applied to the instance inside a response model.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string ValidateResponseModel(QuestionnaireInstanceResponseViewModel q)
    {
        var err = string.Empty;
        if (string.IsNullOrEmpty(q.Instance.Title.Trim()))
        {
            err += "Name is required.\n";
        }

        return err;
    }

    /// <summary>
    /// Same title rule, applied to the instance inside a feedback model. UpdateFeedback calls it
    /// before merging feedback.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string ValidateFeedbackModel(QuestionnaireInstanceFeedbackViewModel q)
    {
        var err = string.Empty;
        if (string.IsNullOrEmpty(q.Instance.Title.Trim()))
        {
            err += "Name is required.\n";
        }

        return err;
    }


    /// <summary>
    /// Deletes one instance by id and returns the id on success, or 404 when no row has that id.
    /// </summary>
    [HttpDelete("{ID}")]
    public async Task<ActionResult<int>> Delete(int ID)
    {
        var dbModel = await _atlasDataRepository.Read<QuestionnaireInstances>().Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

        if (dbModel == null)
        {
            return NotFound();
        }

        await _atlasDataRepository.Delete(dbModel);

        return Ok(ID);
    }

    /// <summary>
    /// Deletes several instances by calling Delete for each id in order.
    /// </summary>
    [HttpPost]
    [Route("batchDelete")]
    public async Task<ActionResult> BatchDelete([FromBody] QuestionnaireResponseBatchDeleteModel model)
    {
        try
        {
            // Delete's return value is discarded, so ids that do not exist are skipped without an
            // error. The first exception stops the loop, and ids before it have already been
            // passed to Delete.
            foreach (var id in model.Ids)
            {
                await Delete(id);
            }

            return Ok();
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in QuestionnaireInstances.BatchDelete: {Message}", e.Message);
            return BadRequest("Error deleting questionnaire instances.");
        }

    }

    /// <summary>
    /// Returns one instance mapped with the MapFrom extension. A missing row gives 404, and any
    /// exception gives a 400 with its message.
    /// </summary>
    [HttpGet("{intID}")]
    public async Task<ActionResult<QuestionnaireInstanceViewModel>> Find(int intID)
    {
        try
        {
            var dbModel = await _atlasDataRepository.Read<QuestionnaireInstances>().Where(d => d.Id == intID).FirstOrDefaultAsync();

            if (dbModel == null)
            {
                return NotFound();
            }

            var vm = new QuestionnaireInstanceViewModel().MapFrom(dbModel);

            return Ok(vm);
        }
        catch (Exception y)
        {
            _logger.LogError(y.Message, y);

            return BadRequest(y.Message);
        }
    }

    /// <summary>
    /// Non-routed helper that returns the AutoMapper view model, or null when no row has the id.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public async Task<QuestionnaireInstanceViewModel> Get(int intID)
    {
        var questionnaireInstance = await _atlasDataRepository.Read<QuestionnaireInstances>()
            .Where(d => d.Id == intID)
            .FirstOrDefaultAsync();


        if (questionnaireInstance == null)
        {
            return null;
        }
        var vm = _mapper.Map<QuestionnaireInstanceViewModel>(questionnaireInstance);

        return vm;
    }


    //Assignment and Question Assignees

    [HttpPost]
    [Route("assignQuestions/{instanceId}")]
    public async Task<IActionResult> AssignQuestion(int instanceId, [FromBody] List<QuestionAssignmentModel> assignments)
    {
        // The assignments and instance id are passed to the service, which returns the updated
        // assignments.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // An ApplicationException from the service becomes 422 with its message. Any other
        // exception is logged and becomes a 400.
        try
        {
            var updatedAssignments = await _questionnaireService.AssignQuestions(assignments, instanceId);
            return Ok(updatedAssignments);
        }
        catch (ApplicationException ae)
        {
            return UnprocessableEntity(ae.Message);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in ModuleController.Update");
            return BadRequest(ex.Message);
        }
    }


    /// <summary>
    /// Removes one assignee from one question of an instance, identified by all three route values.
    /// </summary>
    [HttpDelete]
    [Route("removeAssignment/{instanceId}/{questionId}/{assigneeId}")]
    public async Task<IActionResult> RemoveQuestionAssignment(int instanceId, int questionId, string assigneeId)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        
        try
        {
            await _questionnaireService.RemoveQuestionAssignment(instanceId, questionId, assigneeId);
            
            return Ok();
        }
        catch (Exception rqae)
        {
            // A failure is not turned into an HTTP result here. It is rethrown as a new Exception
            // whose message includes the original message.
            throw new Exception("Failed to delete question assignment: " + rqae.Message);
        }
    }


    //------------------------LINK METHODS-----------------------------//

    [HttpPost]
    [AllowAnonymous]
    [Route("/api/questionnaireInstances/link")]
    public async Task<ActionResult<QuestionnaireInstanceResponseViewModel>>
        Link([FromBody] QuestionnaireResponseLinkModel model)
    {
        // Opens an instance by UUID for answering. Signed-in users are not checked further, while
        // anonymous callers must send the instance's access code.
        var questionnaireInstance = new QuestionnaireInstances();

        // For signed-in users, the instance is read through the repository, together with the
        // assignee rows and the per-question assignees.
        if (User.Identity is { IsAuthenticated: true })
        {
            questionnaireInstance = await _atlasDataRepository.Read<QuestionnaireInstances>()
                .Include(x => x.Assignees)
                .Include(instance => instance.QuestionAssignees)
                .Where(d => d.UUID == model.uuid).FirstOrDefaultAsync();
        }
        else if (User.Identity is { IsAuthenticated: false } && !string.IsNullOrEmpty(model.AccessCode))
        {
            // Anonymous callers read the DbContext directly with the same Includes. A missing UUID
            // falls through to the 404 below.
            questionnaireInstance = await _atlasDbContext.QuestionnaireInstances
                .Include(x => x.Assignees)
                .Include(instance => instance.QuestionAssignees)
                .Where(q => q.UUID == model.uuid).FirstOrDefaultAsync();
            // The codes are compared after upper-casing both sides and trimming the supplied one.
            // For example, " ab12 " matches a stored "AB12".
            if (questionnaireInstance != null &&
                questionnaireInstance.AccessCode?.ToUpper() != model.AccessCode.ToUpper().Trim())
            {
                Console.WriteLine("SECURITY: Unauthorized access attempt to questionnaire instance link for UUID: " +
                                  model.uuid);
                return BadRequest("Invalid Access Code");
            }
        }
        else
        {
            // An anonymous caller without an access code gets a 403 and does not reach the
            // database.
            Console.WriteLine("SECURITY: Unauthorized access attempt to questionnaire instance link for UUID: " + model.uuid);
            return Forbid();
        }
        
        // Reached when the UUID matched no row, in either the signed-in branch or the access-code
        // branch.
        if (questionnaireInstance == null)
        {
            return NotFound("Questionnaire not found");
        }

        // The percentage uses the same rule as Filter: required, asked, non-informational
        // questions over required, asked answered ones.
        var allQuestions =
            JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(questionnaireInstance.JsonData ?? string.Empty);
        var questionData = _questionnaireService.MapQuestionParseModel(allQuestions);



        var numOfQuestions = questionData.Count(x =>
            x.QuestionType != QuestionnaireQuestionTypes.InformationalText && x.Required && x.AskQuestion);
        var responses = questionData.Count(x => x.Response != string.Empty && x.Required && x.AskQuestion);
        var percentComplete = (double)responses / numOfQuestions * 100;


        var vm = new QuestionnaireInstanceResponseViewModel();

        // A PreviousResponseId of 0 means there is no earlier response. Otherwise the earlier
        // instance is loaded, and a missing one gives a null PreviousResponse.
        if (questionnaireInstance.PreviousResponseId != 0)
        {
            var prevInstance = await _atlasDataRepository.Read<QuestionnaireInstances>()
                .Include(instance => instance.QuestionAssignees)
                .Where(instance => instance.Id == questionnaireInstance.PreviousResponseId)
                .FirstOrDefaultAsync();
            // Sections is stored as a JSON string and is deserialized into section models for the
            // client.
            vm.PreviousResponse = prevInstance == null ? null : new QuestionnaireInstanceViewModel()
            {
                Id = prevInstance.Id,
                Title = prevInstance.Title,
                UUID = prevInstance.UUID,
                ParentQuestionnaireId = prevInstance.ParentQuestionnaireId,
                CreatedById = prevInstance.CreatedById,
                DateCreated = prevInstance.DateCreated,
                LastUpdatedById = prevInstance.LastUpdatedById,
                JsonData = prevInstance.JsonData,
                IsPublic = prevInstance.IsPublic,
                DueDate = prevInstance.DueDate,
                DateLastUpdated = prevInstance.DateLastUpdated,
                TenantsId = prevInstance.TenantsId,
                ActiveStatus = prevInstance.ActiveStatus,
                PassingStatus = prevInstance.PassingStatus,
                Recurrence = prevInstance.Recurrence,
                InstanceState = prevInstance.InstanceState,
                ReviewerId = prevInstance.ReviewerId,
                Sections = JsonConvert.DeserializeObject<List<QuestionnaireSectionResponseModel>>(prevInstance.Sections),
                Rules = prevInstance.Rules,
                AccessCode = prevInstance.AccessCode,
                Score = prevInstance.Score,
                Grade = prevInstance.Grade,
                AssigneeId = prevInstance.AssigneeId
            };
        }
        else
        {
            vm.PreviousResponse = null;
        }

        // Questions are put in display order, by section and then by position within the section.
        var allQuestionnaireQuestions = questionData
            .OrderBy(x => x.Section)
            .ThenBy(x => x.SectionIndex).ToList();

        foreach (var question in allQuestionnaireQuestions)
        {
            // Each question gets the assignees whose QuestionId matches its Id, taken from the
            // per-question assignees loaded above.
            var assignees = questionnaireInstance.QuestionAssignees
                .Select(assignee => new QuestionAssigneeResponseModel
                {
                    AssigneeId = assignee.AssigneeId,
                    QuestionId = assignee.QuestionId
                })
                .Where(assignee => assignee.QuestionId == question.Id)
                .ToList();
            
            question.Assignees = assignees;
        }
        
        vm.Questions = allQuestionnaireQuestions;
        // 0 / 0 (no required questions) gives NaN, which is shown as 0. Otherwise the value is
        // rounded half-to-even.
        vm.PercentComplete = Convert.ToInt32(Math.Round(double.IsNaN(percentComplete) ? 0 : percentComplete, 0));


        // Like PreviousResponse, the current instance's Sections is deserialized from its stored
        // JSON string.
        vm.Instance = new QuestionnaireInstanceViewModel
        {
            Id = questionnaireInstance.Id,
            Title = questionnaireInstance.Title,
            UUID = questionnaireInstance.UUID,
            ParentQuestionnaireId = questionnaireInstance.ParentQuestionnaireId,
            CreatedById = questionnaireInstance.CreatedById,
            DateCreated = questionnaireInstance.DateCreated,
            LastUpdatedById = questionnaireInstance.LastUpdatedById,
            JsonData = questionnaireInstance.JsonData,
            IsPublic = questionnaireInstance.IsPublic,
            DueDate = questionnaireInstance.DueDate,
            DateLastUpdated = questionnaireInstance.DateLastUpdated,
            TenantsId = questionnaireInstance.TenantsId,
            ActiveStatus = questionnaireInstance.ActiveStatus,
            PassingStatus = questionnaireInstance.PassingStatus,
            Recurrence = questionnaireInstance.Recurrence,
            InstanceState = questionnaireInstance.InstanceState,
            ReviewerId = questionnaireInstance.ReviewerId,
            Sections =
                JsonConvert.DeserializeObject<List<QuestionnaireSectionResponseModel>>(questionnaireInstance.Sections),
            Rules = questionnaireInstance.Rules,
            AccessCode = questionnaireInstance.AccessCode,
            Score = questionnaireInstance.Score,
            Grade = questionnaireInstance.Grade,
            AssigneeId = questionnaireInstance.AssigneeId,
            EnableQuestionAssignment = questionnaireInstance.EnableQuestionAssignment,
            Assignees = questionnaireInstance.Assignees.Select(assignee => assignee.AssigneeId).ToList(),
            EmailList = questionnaireInstance.EmailList
        };


        return Ok(vm);
    }

    /// <summary>
    /// Loads an instance by numeric id for the feedback view. Anonymous callers pass the access
    /// code as a query parameter.
    /// </summary>
    [HttpGet]
    [AllowAnonymous]
    [Route("/api/questionnaireInstances/linkFeedback/{id}")]
    public async Task<ActionResult<List<QuestionParseModel>>> LinkFeedback(int id, string accessCode = null)
    {
        QuestionnaireInstances questionnaireInstance;

        // Signed-in callers read through the repository with no access-code check.
        if (User.Identity is { IsAuthenticated: true })
        {
            questionnaireInstance = await _atlasDataRepository.Read<QuestionnaireInstances>()
                .Include(instance => instance.Assignees)
                .Where(d => d.Id == id).FirstOrDefaultAsync();
        }
        else
        {
            // Anonymous reads go through the DbContext, and a missing row falls through to the 404
            // below.
            questionnaireInstance =
                await _atlasDbContext.QuestionnaireInstances.Include(instance => instance.Assignees)
                    .FirstOrDefaultAsync(q => q.Id == id);

            // An empty or wrong code gives 401. The comparison upper-cases both sides and trims
            // the supplied code.
            if (questionnaireInstance != null && (string.IsNullOrEmpty(accessCode) ||
                questionnaireInstance.AccessCode?.ToUpper() != accessCode.ToUpper().Trim()))
            {
                return Unauthorized("Invalid Access Code");
            }
        }


        if (questionnaireInstance == null)
        {
            return NotFound("Questionnaire Instance not found");
        }

        // The percentage stays 0 and the question list stays empty when JsonData is empty or holds
        // no questions.
        var percentComplete = 0.0;
        var questionData = new List<QuestionParseModel>();
        // The empty check comes first, so empty JsonData is never parsed here.
        if (!string.IsNullOrEmpty(questionnaireInstance.JsonData))
        {
            var allQuestions =
                JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(questionnaireInstance.JsonData ??
                                                                             string.Empty);
            if (allQuestions.Count > 0)
            {
                questionData = _questionnaireService.MapQuestionParseModel(allQuestions);
                // Unlike the response endpoints, every question counts, whether or not it is
                // required or informational. For example, 5 questions with 2 answers gives 40.
                var numOfQuestions = questionData.Count;
                var responses = questionData.Count(x => x.Response != string.Empty);
                percentComplete = (double)responses / numOfQuestions * 100;
            }
        }

        var vm = new QuestionnaireInstanceFeedbackViewModel
        {
            Questions = questionData,
            percentComplete = Convert.ToInt32(Math.Round(percentComplete, 0)),
            Instance = new QuestionnaireInstanceViewModel
            {
                Id = questionnaireInstance.Id,
                Title = questionnaireInstance.Title,
                UUID = questionnaireInstance.UUID,
                ParentQuestionnaireId = questionnaireInstance.ParentQuestionnaireId,
                CreatedById = questionnaireInstance.CreatedById,
                DateCreated = questionnaireInstance.DateCreated,
                LastUpdatedById = questionnaireInstance.LastUpdatedById,
                JsonData = questionnaireInstance.JsonData,
                IsPublic = questionnaireInstance.IsPublic,
                DueDate = questionnaireInstance.DueDate,
                DateLastUpdated = questionnaireInstance.DateLastUpdated,
                TenantsId = questionnaireInstance.TenantsId,
                ActiveStatus = questionnaireInstance.ActiveStatus,
                PassingStatus = questionnaireInstance.PassingStatus,
                Recurrence = questionnaireInstance.Recurrence,
                InstanceState = questionnaireInstance.InstanceState,
                AssigneeId = questionnaireInstance.AssigneeId,
                Score = questionnaireInstance.Score,
                Grade = questionnaireInstance.Grade,
                ReviewerId = questionnaireInstance.ReviewerId,
                Email = questionnaireInstance.EmailList,
                Assignees = questionnaireInstance.Assignees.Select(assignee => assignee.AssigneeId).ToList()
            }
        };


        return Ok(vm);
    }

    /// <summary>
    /// Tells the client, before any sign-in, whether this instance needs a login. It reads through
    /// the DbContext and returns 404 for an unknown UUID.
    /// </summary>
    [HttpGet]
    [AllowAnonymous]
    [Route("/api/questionnaireInstances/isLoginRequired/{uuid}")]
    public async Task<ActionResult<bool>> IsLoginRequired(string uuid)
    {
        var questionnaireInstance = await _atlasDbContext.QuestionnaireInstances.FirstOrDefaultAsync(q => q.UUID == uuid);

        if (questionnaireInstance == null)
        {
            return NotFound("Questionnaire Instance not found");
        }

        return questionnaireInstance.LoginRequired;
    }



    /// <summary>
    /// Updates the responses of a questionnaire instance.
    /// </summary>
    /// <param name="uuid"></param>
    /// <param name="model"></param>
    /// <returns></returns>

    [HttpPut]
    [AllowAnonymous]
    [Route("/api/questionnaireInstances/updateResponses/{uuid}")]
    public async Task<ActionResult<QuestionnaireInstanceResponseViewModel>>
        UpdateResponses(string uuid, [FromBody] QuestionnaireInstanceResponseViewModel model)
    {
        QuestionnaireInstances questionnaireInstance;

        // Signed-in callers load through the repository. Anonymous callers go through the
        // DbContext, and the access code is checked next.
        if (User.Identity is { IsAuthenticated: true })
        {
            questionnaireInstance = await _atlasDataRepository.Read<QuestionnaireInstances>()
                .Include(instance => instance.Assignees)
                .Where(x => x.UUID == uuid).FirstOrDefaultAsync();
        }
        else
        {
            // The assignee rows are included because the response lists their ids.
            questionnaireInstance = await _atlasDbContext.QuestionnaireInstances.Include(instance => instance.Assignees)
                .Where(x => x.UUID == uuid).FirstOrDefaultAsync();

            // The stored code is not upper-cased here, and the supplied one is upper-cased and
            // trimmed. It matches only when the stored value equals that uppercase form, and an
            // unknown UUID also fails this check.
            if (questionnaireInstance?.AccessCode != model.AccessCode.ToUpper().Trim())
            {
                return Unauthorized("Invalid Access Code");
            }
        }

        // Covers both a missing instance and one with empty JsonData. Both give 400 rather than
        // 404.
        if (questionnaireInstance?.JsonData is "" or null)
        {
            return BadRequest("Question information not found");
        }

        // Only non-empty email answers are checked, so a blank optional email passes.
        var emailQuestions = model.Questions.Where(x => x.QuestionType == QuestionnaireQuestionTypes.Email && x.Response != "").ToList();

        // A malformed address is thrown as an exception, not returned as a 400, and nothing has
        // been saved yet at this point.
        if (emailQuestions.Any(eq => !_questionnaireService.ValidateEmail(eq.Response)))
        {
            throw new ArgumentException("Invalid email address");        
        }
        
        // Phone answers follow the same rule: blank answers skip validation, and one invalid
        // number stops the whole update.
        var phoneQuestions = model.Questions.Where(x => x.QuestionType == QuestionnaireQuestionTypes.PhoneNumber && x.Response != "").ToList();
         
        if (phoneQuestions.Any(pnq => !_questionnaireService.ValidatePhoneNumber(pnq.Response)))
        {
            throw new ArgumentException("Invalid phone number");        
        }
        
        // The stored question list is the base, and incoming answers are merged into it by
        // question Id.
        var serialized = JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(questionnaireInstance.JsonData);
        var instanceQuestions = _questionnaireService.MapQuestionParseModel(serialized);
        
        // Questions the client sent with an Id not in the stored list are ignored. Stored
        // questions the client did not send keep their old answers.
        foreach (var q in instanceQuestions)
        {
            // Response, feedback, score, state and comments are copied only for matching
            // questions.
            var responseQuestion = model.Questions.Find(x => x.Id == q.Id);
            if (responseQuestion != null)
            {
                q.Response = responseQuestion.Response;
                q.Feedback = responseQuestion.Feedback;
                q.ResponseScore = responseQuestion.ResponseScore;
                q.ResponseState = responseQuestion.ResponseState;
                q.Feedback = responseQuestion.Feedback;
                q.Comments = responseQuestion.Comments;
            }
            // Every question with a non-empty answer gets a new timestamp on each save, whether or
            // not its answer changed.
            if (q.Response?.Length > 0)
            {
                q.DateLastUpdated = DateTime.UtcNow;
            }
        }

        // The merged parse models are converted back to the serialized shape before they are
        // written to JsonData.
        var convertToSerialized = new QuestionSerializedModel().MapFrom(instanceQuestions);
        questionnaireInstance.JsonData = JsonConvert.SerializeObject(convertToSerialized);
        questionnaireInstance.DateLastUpdated = DateTime.UtcNow;
        questionnaireInstance.Score = model.Instance.Score;
        questionnaireInstance.Grade = model.Instance.Grade;

        // The save path matches the load path: the repository for signed-in users, and the
        // DbContext Update plus SaveChangesAsync for anonymous callers.
        if (User.Identity is { IsAuthenticated: true })
        {
            _ = await _atlasDataRepository.AddOrUpdate(questionnaireInstance);
        }
        else
        {
            _atlasDbContext.QuestionnaireInstances.Update(questionnaireInstance);
            await _atlasDbContext.SaveChangesAsync();
        }

        // Runs after the save so that the property rows match the newly stored answers.
        await SaveQuestionsAsProperties(questionnaireInstance);

        var vm = new QuestionnaireInstanceResponseViewModel
        {
            Instance = new QuestionnaireInstanceViewModel
            {
                Id = questionnaireInstance.Id,
                UUID = questionnaireInstance.UUID,
                Title = questionnaireInstance.Title,
                Rules = questionnaireInstance.Rules,
                ParentQuestionnaireId = questionnaireInstance.ParentQuestionnaireId,
                CreatedById = questionnaireInstance.CreatedById,
                DateCreated = questionnaireInstance.DateCreated,
                LastUpdatedById = questionnaireInstance.LastUpdatedById,
                JsonData = questionnaireInstance.JsonData,
                IsPublic = questionnaireInstance.IsPublic,
                DueDate = questionnaireInstance.DueDate,
                DateLastUpdated = questionnaireInstance.DateLastUpdated,
                TenantsId = questionnaireInstance.TenantsId,
                Assignees = questionnaireInstance.Assignees.Select(assignee => assignee.AssigneeId).ToList(),
                Email = questionnaireInstance.Assignee?.Email,
                ReviewerName = questionnaireInstance.Reviewer?.FullName,
                ReviewerId = questionnaireInstance.ReviewerId,
                ActiveStatus = questionnaireInstance.ActiveStatus,
                PassingStatus = questionnaireInstance.PassingStatus,
                Recurrence = questionnaireInstance.Recurrence,
                InstanceState = questionnaireInstance.InstanceState,
                Score = questionnaireInstance.Score,
                Grade = questionnaireInstance.Grade
            },
            Questions = instanceQuestions
        };

        return Ok(vm);
    }

    /// <summary>
    /// Reviewer endpoint that merges feedback and response states into the stored questions. It
    /// changes nothing else.
    /// </summary>
    [HttpPut]
    [Route("/api/questionnaireInstances/updateFeedback/{uuid}")]
    public async Task<ActionResult<QuestionnaireInstanceResponseViewModel>>
        UpdateFeedback(string uuid, [FromBody] QuestionnaireInstanceFeedbackViewModel model)
    {
        // Loads the assignee rows with their users. AsSplitQuery keeps that as separate SQL
        // queries.
        var questionnaireInstance = await _atlasDataRepository.Read<QuestionnaireInstances>()
            .Include(instance => instance.Assignees).ThenInclude(assignee => assignee.Assignee)
            .AsSplitQuery()
            .Where(x => x.UUID == uuid)
            .FirstOrDefaultAsync();

        if (questionnaireInstance == null)
        {
            return NotFound();
        }

        // The title check reads the instance inside the request body, not the stored record.
        var bError = ValidateFeedbackModel(model);

        if (bError != string.Empty)
        {
            return BadRequest(bError);
        }

        if (questionnaireInstance.JsonData is "" or null)
        {
            return BadRequest("Question information not found");
        }

        // The stored JSON is read straight into parse models here, without the service mapping
        // used by the other endpoints.
        var instanceQuestions =
            JsonConvert.DeserializeObject<List<QuestionParseModel>>(questionnaireInstance.JsonData);


        // Only Feedback and ResponseState are copied from matching questions, so answers stay as
        // stored.
        foreach (var q in instanceQuestions)
        {
            var responseQuestion =
                model.Questions.Find(x => x.Id == q.Id);

            await Console.Out.WriteLineAsync("Response Question: " + responseQuestion?.Feedback);

            if (responseQuestion != null)
            {
                q.Feedback = responseQuestion.Feedback;
                q.ResponseState = responseQuestion.ResponseState;
            }
        }

        // The whole question list is re-serialized from the parse models and replaces JsonData.
        questionnaireInstance.JsonData = JsonConvert.SerializeObject(instanceQuestions);
        questionnaireInstance.DateLastUpdated = DateTime.UtcNow;

        await Console.Out.WriteLineAsync("questionnaireInstance.JsonData: " + questionnaireInstance.JsonData);

        await _atlasDataRepository.AddOrUpdate(questionnaireInstance);

        var vm = new QuestionnaireInstanceResponseViewModel
        {
            Instance = _mapper.Map<QuestionnaireInstanceViewModel>(questionnaireInstance),
            Questions = instanceQuestions
        };

        return Ok(vm);
    }


    /// <summary>
    /// Marks a submitted instance as Accepted and writes a history entry for the change.
    /// </summary>
    [HttpPut]
    [Route("/api/questionnaireInstances/changeStateAccepted/{uuid}")]
    public async Task<ActionResult<QuestionnaireInstanceFeedbackViewModel>>
        ChangeInstanceStateAccepted(string uuid, [FromBody] QuestionnaireInstanceFeedbackViewModel model)
    {
        var questionnaireInstance = _atlasDataRepository.Read<QuestionnaireInstances>()
            .FirstOrDefault(x => x.UUID == uuid);
        // The state check reads the state sent in the body, and it runs before the lookup, so a
        // bad state gives 400 even for an unknown UUID.
        var bError = ValidateAfterSubmit(model);

        if (bError != string.Empty)
        {
            return BadRequest(bError);
        }

        if (questionnaireInstance == null)
        {
            return NotFound();
        }

        // Only the state and timestamp change. Answers and feedback are left untouched.
        questionnaireInstance.InstanceState = QuestionnaireInstanceState.Accepted;
        questionnaireInstance.DateLastUpdated = DateTime.UtcNow;

        var qi = await _atlasDataRepository.AddOrUpdate(questionnaireInstance);
        model.Instance.InstanceState = qi.InstanceState;
        
        // The history entry is written after the save, from the updated instance.
        await _questionnaireService.CreateHistoryEntry(questionnaireInstance);
        
        return Ok(model);
    }
    
    /// <summary>
    /// Marks a submitted instance as Rejected, with the same body-state check as acceptance but no
    /// history entry.
    /// </summary>
    [HttpPut]
    [Route("/api/questionnaireInstances/changeStateRejected/{uuid}")]
    public async Task<ActionResult<QuestionnaireInstanceFeedbackViewModel>>
        ChangeInstanceStateRejected(string uuid, [FromBody] QuestionnaireInstanceFeedbackViewModel model)
    {
        var dbModel = await _atlasDataRepository.Read<QuestionnaireInstances>()
            .Where(x => x.UUID == uuid).FirstOrDefaultAsync();
        var bError = ValidateAfterSubmit(model);

        if (bError != string.Empty)
        {
            return BadRequest(bError);
        }

        if (dbModel == null)
        {
            return NotFound();
        }

        dbModel.InstanceState = QuestionnaireInstanceState.Rejected;
        dbModel.DateLastUpdated = DateTime.UtcNow;

        // The state returned by the save is copied into the echoed model, so the client sees
        // Rejected.
        var qi = await _atlasDataRepository.AddOrUpdate(dbModel);
        model.Instance.InstanceState = qi.InstanceState;

        return Ok(model);
    }


    /// <summary>
    /// Submits the questionnaire instance for feedback.
    /// </summary>
    /// <param name="uuid"></param>
    /// <param name="model"></param>
    /// <returns></returns>

    [HttpPut]
    [AllowAnonymous]
    [Route("/api/questionnaireInstances/submitForFeedback/{uuid}")]
    public async Task<ActionResult<bool>> SubmitForFeedback(string uuid,
        [FromBody] QuestionnaireInstanceFeedbackViewModel model)
    {
        QuestionnaireInstances questionnaireInstance;

        // Signed-in callers are not checked further. Anonymous callers must match the access code,
        // and an unknown UUID falls through to the 404 below.
        if (User.Identity is { IsAuthenticated: true })
        {
            questionnaireInstance = _atlasDataRepository.Read<QuestionnaireInstances>()
                .FirstOrDefault(x => x.UUID == uuid);
        }
        else
        {
            questionnaireInstance = _atlasDbContext.QuestionnaireInstances.FirstOrDefault(x => x.UUID == uuid);

            // Both codes are upper-cased and the supplied one trimmed. The null-conditional
            // operators keep a missing code from throwing.
            if (questionnaireInstance != null &&
                questionnaireInstance.AccessCode?.ToUpper() != model.AccessCode?.ToUpper().Trim())
            {
                return Unauthorized("Invalid Access Code");
            }
        }

        // Resolves to the feedback-model overload, which needs a due date, at least one question
        // and a state other than Accepted or Completed, all read from the body.
        var bError = Validate(model);

        if (bError != string.Empty)
        {
            return BadRequest(bError);
        }

        if (questionnaireInstance == null)
        {
            return NotFound();
        }

        // The first required, asked question with an empty answer stops the submit. Its QUID is
        // named in the 400 message.
        var requiredFields = model.Questions.Find(x => x.Required && x.AskQuestion && string.IsNullOrEmpty(x.Response));

        if (requiredFields != null)
        {
            return BadRequest($"Required fields are missing. {requiredFields.QUID}");
        }

        // The state changes only after every check has passed.
        questionnaireInstance.InstanceState = QuestionnaireInstanceState.SubmittedForFeedback;
        questionnaireInstance.DateLastUpdated = DateTime.UtcNow;

        QuestionnaireInstances response;

        // The save path matches the caller type, as in UpdateResponses.
        if (User.Identity is { IsAuthenticated: true })
        {
            response = await _atlasDataRepository.AddOrUpdate(questionnaireInstance);            
        }
        else
        {
            _atlasDbContext.QuestionnaireInstances.Update(questionnaireInstance);
            await _atlasDbContext.SaveChangesAsync();
            
            response = questionnaireInstance;
        }

        // The history entry is written before any email is sent, so it is recorded even when
        // sending fails.
        await _questionnaireService.CreateHistoryEntry(questionnaireInstance);

        // The link domain comes from the first Config row. A missing domain leaves the link
        // starting at "/questionnaires".
        var domain = await _atlasDbContext.Config.AsNoTracking().Select(x => x.Domain).FirstOrDefaultAsync();
        var url =
            $"{domain}/questionnaires/form/instance/{questionnaireInstance.Id}";
        // A failed email is logged and does not fail the submit, because the state change is
        // already saved.
        try
        {
            await _questionnaireService.SendSubmittedEmail(questionnaireInstance, url);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "SendSubmittedEmail failed");
        }

        // Returns true when the saved instance is in the SubmittedForFeedback state.
        return Ok(response.InstanceState == QuestionnaireInstanceState.SubmittedForFeedback);
    }
    
    /// <summary>
    /// Sets an instance back to Incomplete and emails an assignment link. The change is saved only
    /// if an email is sent successfully.
    /// </summary>
    [HttpPut]
    [Route("/api/questionnaireInstances/reopenInstance/{uuid}")]
    public async Task<ActionResult<QuestionnaireInstanceFeedbackViewModel>> ReopenInstance(string uuid, [FromBody] QuestionnaireInstanceFeedbackViewModel model)
    {
        var questionnaireInstance = _atlasDataRepository.Read<QuestionnaireInstances>().FirstOrDefault(x => x.UUID == uuid);

        if (questionnaireInstance == null)
        {
            return NotFound();
        }

        // The assignee user is loaded by AssigneeId and is used as the second choice of recipient.
        var user = await _userSvc.GetUserById(questionnaireInstance.AssigneeId);

        questionnaireInstance.Assignee = user;
        questionnaireInstance.InstanceState = QuestionnaireInstanceState.Incomplete;
        questionnaireInstance.DateLastUpdated = DateTime.UtcNow;
        string assignmentEmailResult;
        string reviewerEmailResult;

        // The recipient is the first available of: the email in the body, the assignee's email,
        // the AssigneeName in the body, and the stored EmailList.
        if (!string.IsNullOrEmpty(model.Instance.Email))
        {
            assignmentEmailResult = await SendAssignmentEmail(model);
            if (assignmentEmailResult != EmailSentSuccessfullyMessage)
            {
                return BadRequest(assignmentEmailResult);
            }
        }
        else if (user != null)
        {
            // The chosen address is written into the model, because SendAssignmentEmail reads the
            // recipient from the model.
            model.Instance.Email = user.Email;
            reviewerEmailResult = await SendAssignmentEmail(model);
            if (reviewerEmailResult != EmailSentSuccessfullyMessage)
            {
                return BadRequest(reviewerEmailResult);
            }
        }
        else if (model.Instance.AssigneeName != null)
        {
            // AssigneeName is sent as the recipient exactly as given.
            model.Instance.Email = model.Instance.AssigneeName;
            assignmentEmailResult = await SendAssignmentEmail(model);
            if (assignmentEmailResult != EmailSentSuccessfullyMessage)
            {
                return BadRequest(assignmentEmailResult);
            }
        }
        else if (questionnaireInstance.EmailList != null)
        {
            // EmailList is passed through as the recipient string exactly as stored.
            model.Instance.Email = questionnaireInstance.EmailList;
            
            reviewerEmailResult = await SendAssignmentEmail(model);
            if (reviewerEmailResult != EmailSentSuccessfullyMessage)
            {
                return BadRequest(reviewerEmailResult);
            }
        }
        else
        {
            // With no recipient at all, the request fails and the instance stays in its old state.
            return BadRequest("There is no email tied to this Questionnaire Instance.");
        }

        // Reached only after a successful send, so a failed email leaves the stored state
        // unchanged.
        var qi = await _atlasDataRepository.AddOrUpdate(questionnaireInstance);
        model.Instance.InstanceState = qi.InstanceState;

        return Ok(model);
    }

    /// <summary>
    /// Exports a questionnaire instance as a file.
    /// </summary>
    /// <param name="questionnaireExportService"></param>
    /// <param name="questionnaireInstanceId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    [HttpGet]
    [Route("/api/questionnaireInstances/exportQuestionnaireInstance/{questionnaireInstanceId}")]
    public async Task<dynamic> ExportQuestionnaireInstance([FromServices] IQuestionnaireExportService questionnaireExportService, int questionnaireInstanceId, CancellationToken cancellationToken = default)
    {
        // The export service is taken from dependency injection for this action only. FileName
        // "EditExcel" is the metadata passed to it.
        try
        {
            // The service's result is returned as is. Any exception becomes a 400 that names the
            // instance id and the reason.
            var res = await questionnaireExportService.ExportQuestionnaireResponse(questionnaireInstanceId,
                new QuestionnaireExportService.FileMetaData { FileName = "EditExcel" }, cancellationToken);
            return res!;
        }
        catch (Exception e)
        {
            return BadRequest("Unable to export questionnaire instance ID " + questionnaireInstanceId + ". Reason: " + e.Message);
        }
    }

    /// <summary>
    /// Validates the model based on specific rules.
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string Validate(QuestionnaireInstanceResponseViewModel model)
    {
        var err = string.Empty;
        // A response model with an empty question list is invalid.
        if (model.Questions.Count < 1)
        {
            err += "There are no questions within this Instance.\n";
        }

        return err;
    }

    /// <summary>
    /// Validates the model to ensure necessary fields are filled and the instance state is valid.
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string Validate(QuestionnaireInstanceFeedbackViewModel model)
    {
        // Errors accumulate, so one model can return several newline-separated messages.
        var err = string.Empty;
        if (model.Instance.DueDate == null)
        {
            err += "Due Date is required.\n";
        }

        if (model.Questions.Count < 1)
        {
            err += "There are no questions within this Instance.\n";
        }

        // Accepted and Completed both count as already accepted, which blocks a resubmit.
        if (model.Instance.InstanceState is QuestionnaireInstanceState.Accepted or QuestionnaireInstanceState.Completed)
        {
            err += "This Questionnaire Instance has already been accepted.\n";
        }

        return err;
    }


    /// <summary>
    /// Validates the model after submission to ensure the instance state is proper.
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string ValidateAfterSubmit(QuestionnaireInstanceFeedbackViewModel model)
    {
        var err = string.Empty;

        // Any state other than SubmittedForFeedback adds this message.
        if (model.Instance.InstanceState != QuestionnaireInstanceState.SubmittedForFeedback)
        {
            err += "This Questionnaire Instance has not been submitted.\n";
        }

        // This can only add text when the first check also failed. For example, an Accepted body
        // gets both messages.
        if (model.Instance.InstanceState is QuestionnaireInstanceState.Accepted or QuestionnaireInstanceState.Completed)
        {
            err += "This Questionnaire Instance has already been accepted.\n";
        }

        return err;
    }


    /// <summary>
    /// Sends an assignment email with a link to the questionnaire instance.
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public async Task<string> SendAssignmentEmail(QuestionnaireInstanceFeedbackViewModel model)
    {
        // The link uses the request's Origin header and the instance UUID. A null model or
        // instance leaves the link ending at "/response/".
        var url =
            $"{Request.Headers.Origin}/questionnaires/response/{model?.Instance?.UUID}";
        var result = await _questionnaireService.SendAssignmentEmail(model, url);

        return result;
    }

    /// <summary>
    /// Sends the feedback email
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>

    [HttpPost]
    [Route("/api/questionnaireInstances/sendFeedbackEmail")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<ActionResult<string>> SendFeedbackEmail([FromBody] QuestionnaireInstanceEmailViewModel model)
    {
        // Routed but hidden from the API explorer. Binding errors give 400 before the service is
        // called.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // The service's result string is returned on success. Any exception is logged and replaced
        // by a generic 400 message.
        try
        {
            var result = await _questionnaireService.SendFeedbackEmail(model);

            return Ok(result);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in QuestionnaireInstancesController.SendFeedbackEmail");

            return BadRequest("Error sending feedback email");
        }
    }
}
