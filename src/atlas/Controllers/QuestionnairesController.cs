/*
 * Serves the questionnaire REST API. It lists, counts, charts and pages questionnaires, creates
 * and edits them with their sections and questions, and assigns them as instances with
 * notification emails. It also manages recurring assignments and imports or exports files. Most
 * reads and simple saves go through the repository, and three anonymous lookups query the database
 * context directly. Instance creation, email sending, upload parsing and exports are handed to
 * QuestionnaireService or the export service. The caller's user name is resolved by the user
 * service into a tenant id and user id, which are stamped onto new or changed records. Several
 * assignment actions exist as a 1.0 and a 2.0 pair on the same path, and the requested API version
 * picks between them.
 */
using System.Linq.Dynamic.Core;
using System.Text;
using Asp.Versioning;
using Atlas.Application.Models;
using Atlas.Application.Models.Base;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated caller unless it carries AllowAnonymous. Actions without
    /// MapToApiVersion answer under both declared versions, while the paired assignment actions
    /// each map to only one.
    /// </summary>
    [Authorize]
    [Route("/api/questionnaires")]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    [ApiController]
    public class QuestionnairesController : Controller
    {
        /// <summary>
        /// Repository used for most reads and writes; Read gives queryable sets that the actions
        /// filter and project before the query runs.
        /// </summary>
        private readonly IAtlasDataRepository _atlasDataRepository;
        private readonly IUserService _userSvc;
        private readonly QuestionnaireService _questionnaireService;
        /// <summary>
        /// Database context used directly only by the anonymous lookups of title, self-assignment
        /// flag and id by UUID.
        /// </summary>
        private readonly ATLASDbContext _dbContext;
        private readonly ILogger<QuestionnairesController> _logger;
        private readonly IMapper _mapper;
        /// <summary>
        /// The service's email sending returns this exact text on success. Every email step
        /// compares the returned string with it, and any other string is treated as the failure
        /// message.
        /// </summary>
        private const string EmailSentSuccessfullyMessage = "Email sent successfully.";

        /// <summary>
        /// Dependencies come from dependency injection and are only stored; the controller keeps no
        /// other state between requests.
        /// </summary>
        public QuestionnairesController(IAtlasDataRepository atlasDataRepository, IUserService userSvc, QuestionnaireService questionnaireService, ATLASDbContext dbContext, ILogger<QuestionnairesController> logger, IMapper mapper)
        {
            _atlasDataRepository = atlasDataRepository;
            _userSvc = userSvc;
            _questionnaireService = questionnaireService;
            _dbContext = dbContext;
            _logger = logger;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns id and title of every active questionnaire, sorted by title. Any exception is
        /// logged and its message returned as the body of a 400.
        /// </summary>
        [HttpGet]
        [Route("/api/questionnaires/getList")]
        public async Task<IActionResult> GetList()
        {
            try
            {
                // The projection to Id and Title runs inside the query, so only those two values
                // are fetched and the result serializes as an array of small objects.
                var questionnaires = await _atlasDataRepository.Read<Questionnaires>()
                    .Where(x => x.Active)
                    .OrderBy(x => x.Title)
                    .Select(x => new { x.Id, x.Title })
                    .ToListAsync();
                return Ok(questionnaires);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in QuestionnairesController.GetList");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Counts active questionnaires. Unlike GetList it has no try/catch, so a failure surfaces
        /// as an unhandled exception rather than a 400.
        /// </summary>
        [HttpGet]
        [Route("/api/questionnaires/getCount")]
        public async Task<int> GetCount()
        {
            return await _atlasDataRepository.Read<Questionnaires>().Where(x => x.Active).CountAsync();
        }

        /// <summary>
        /// Anonymous title lookup. The result is null when no questionnaire has the id, and
        /// inactive questionnaires are not excluded.
        /// </summary>
        [HttpGet]
        [AllowAnonymous]
        [Route("/api/questionnaires/getTitle/{id}")]
        public async Task<string> GetTitle(int id)
        {
            // AsNoTracking and the Title projection load only the title string and attach nothing
            // to the context.
            return await _dbContext.Questionnaires.AsNoTracking()
                .Where(x => x.Id == id)
                .Select(x => x.Title)
                .FirstOrDefaultAsync();
        }

        /// <summary>
        /// Anonymous check of whether a questionnaire allows its public URL; an unknown id reads as
        /// false rather than raising an error.
        /// </summary>
        [HttpGet]
        [AllowAnonymous]
        [Route("/api/questionnaires/selfAssignmentEnabled/{id}")]
        public async Task<bool> SelfAssignmentEnabled(int id)
        {
            var questionnaire = await _dbContext.Questionnaires.FirstOrDefaultAsync(x => x.Id == id);
            return questionnaire != null && questionnaire.AllowPublicUrl;
        }

        /// <summary>
        /// Anonymous translation of a questionnaire UUID to its numeric id. The value 0 is returned
        /// when nothing matches, so callers must read 0 as not found.
        /// </summary>
        [HttpGet]
        [AllowAnonymous]
        [Route("/api/questionnaires/getQuestionnaireId/{uuid}")]
        public async Task<int> GetQuestionnaireId(string uuid)
        {
            var questionnaire = await _dbContext.Questionnaires.FirstOrDefaultAsync(x => x.UUID == uuid);
            return questionnaire?.Id ?? 0;
        }

        /// <summary>
        /// Groups the caller's tenant's active questionnaires by a client-chosen property and
        /// returns one row with Name and Count per distinct value. For example, grouping by "Title"
        /// over three questionnaires titled A, A and B yields Name A with Count 2 and Name B with
        /// Count 1, ordered by Name.
        /// </summary>
        [HttpPost]
        [Route("graph")]
        public async Task<object> Graph([FromBody] SearchModel s)
        {
            // The tenant comes from the signed-in user name and limits the grouping to that
            // tenant's records.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);
            IQueryable<Questionnaires> query = _atlasDataRepository.Read<Questionnaires>()
                .Where(x => x.Active)
                .Include(x => x.Owner)
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();
            // BaseQuery and FilterQuery apply the search model's shared search and filter terms.
            // They only extend the deferred query, so nothing has run against the database yet.
            query = QueryHelper.BaseQuery(query, s, true);
            query = QueryHelper.FilterQuery(query, s);
            // GroupBy is a string handed to Dynamic LINQ, so it is first checked to be a property
            // path on Questionnaires. An unknown path gets a 400 before any query executes.
            if (!QueryHelper.IsPropertyPath(typeof(Questionnaires), s.GroupBy))
                return BadRequest();

            // The Dynamic LINQ select names the group key Name and the group size Count, and the
            // ordering refers to that Name alias.
            return await query
                .GroupBy(s.GroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .ToDynamicListAsync();
        }

        /// <summary>
        /// Returns one page of active questionnaires matching the search model, together with the
        /// total number of matches before paging.
        /// </summary>
        [HttpPost]
        [Route("filterQuestionnaires")]
        public async Task<ListView<QuestionnaireViewModel>> Filter([FromBody] SearchModel s)
        {
            // Owner must be included because MapToViewModel builds the owner's display name from
            // it; CreatedBy and LastUpdatedBy are loaded alongside.
            IQueryable<Questionnaires> query = _atlasDataRepository.Read<Questionnaires>()
                .Where(x => x.Active)
                .Include(x => x.Owner)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .AsQueryable();
            query = QueryHelper.BaseQuery(query, s, true);
            query = QueryHelper.FilterQuery(query, s);
            // TotalItems is counted before sorting and paging, so it covers every filtered row.
            // For example, with 45 matches and a page size of 10, TotalItems is 45 while Items
            // holds at most the 10 rows of the requested page.
            var result = new ListView<QuestionnaireViewModel>
            {
                TotalItems = await query.CountAsync()
            };
            query = QueryHelper.SortAndPageQuery(query, s);
            var questionnaires = await query.ToListAsync();
            // Mapping runs in memory after ToListAsync, and each mapped row issues its own query
            // for IsScheduled.
            result.Items = questionnaires.Select(MapToViewModel).ToList();
            return result;
        }

        /// <summary>
        /// Creates a blank questionnaire owned and created by the caller, with a placeholder title
        /// and empty text fields. It returns the view model of the saved record, id included.
        /// </summary>
        [HttpPost]
        [Route("createWithData")]
        public async Task<ActionResult<QuestionnaireViewModel>> CreateWithData()
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);
            string userId = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            // New questionnaires start active and public with one section. That section is stored
            // as a JSON array holding a single object with Id 1 and Name "1", the shape
            // GetSections later deserializes. Public URL, login and scoring are off, question
            // assignment is on, and no profile is linked.
            var questionnaire = new Questionnaires
            {
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = userId,
                LastUpdatedById = userId,
                UUID = Guid.NewGuid().ToString(),
                Title = "Untitled Questionnaire",
                OwnerId = userId,
                Description = string.Empty,
                Instructions = string.Empty,
                Rules = string.Empty,
                Active = true,
                IsPublic = true,
                Sections = "[{ \"Id\": 1, \"Name\": \"1\" }]",
                LoginRequired = false,
                AllowPublicUrl = false,
                EnableScoring = false,
                EnableQuestionAssignment = true,
                ProfilesId = null
            };
            // AddOrUpdate returns the stored entity, so the view model carries the generated id.
            var saved = await _atlasDataRepository.AddOrUpdate<Questionnaires>(questionnaire);
            var viewModel = new QuestionnaireViewModel().MapFrom(saved);
            return Ok(viewModel);
        }

        /// <summary>
        /// Creates a questionnaire from the client's title, owner, texts and flags. Active,
        /// IsPublic and EnableQuestionAssignment are forced to true and the same single default
        /// section is used, whatever the model holds for those fields.
        /// </summary>
        [HttpPost]
        [Route("create")]
        public async Task<ActionResult<QuestionnaireViewModel>> Create([FromBody] QuestionnaireViewModel model)
        {
            // Tenant, creator, timestamps and UUID are set by the server from the caller's
            // identity, so values posted for them in the body are ignored.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);
            string userId = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            var questionnaire = new Questionnaires
            {
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = userId,
                LastUpdatedById = userId,
                UUID = Guid.NewGuid().ToString(),
                Title = model.Title,
                OwnerId = model.OwnerId,
                Description = model.Description,
                Instructions = model.Instructions,
                Rules = model.Rules,
                Active = true,
                IsPublic = true,
                Sections = "[{ \"Id\": 1, \"Name\": \"1\" }]",
                LoginRequired = model.LoginRequired,
                AllowPublicUrl = model.AllowPublicUrl,
                EnableScoring = model.EnableScoring,
                ProfilesId = model.ProfilesId,
                EnableQuestionAssignment = true
            };
            // As in CreateWithData, the saved entity rather than the posted model is mapped for
            // the reply.
            var saved = await _atlasDataRepository.AddOrUpdate<Questionnaires>(questionnaire);
            var viewModel = new QuestionnaireViewModel().MapFrom(saved);
            return Ok(viewModel);
        }

        /// <summary>
        /// Saves a whole editor state in one call: the section list, every question's fields,
        /// deletions, new questions and each question's security controls. The body is the full
        /// list of sections, each carrying its questions, and a question with Id 0 is created.
        /// </summary>
        [HttpPost]
        [Route("/api/questionnaires/bulkUpdate/{questionnaireId}")]
        public async Task<ActionResult> UpdateSectionsAndQuestions(int questionnaireId, [FromBody] List<QuestionnaireSection> sections)
        {
            // Loaded through ReadRecordForUpdate because its Sections column is rewritten and
            // saved before any question is touched.
            var questionnaire = await _atlasDataRepository.ReadRecordForUpdate<Questionnaires>(questionnaireId);
            // Sections flagged deleted are dropped, and only Name and Id of the rest are kept. The
            // Sections column therefore becomes a JSON array of objects holding just those two
            // values, with no question data.
            var sectionList = sections
                .Where(section => !section.IsDeleted.HasValue || !section.IsDeleted.Value)
                .Select(section => new { section.Name, section.Id })
                .ToList();
            questionnaire.Sections = JsonConvert.SerializeObject(sectionList);
            await _atlasDataRepository.AddOrUpdate<Questionnaires>(questionnaire);

            // Ids of every posted question that already exists, deleted ones included. This is a
            // deferred enumerable, so it is evaluated again each time the question and control
            // queries use it.
            IEnumerable<int> questionIdsToUpdate = sections
                .SelectMany(section => section.Questions)
                .Where(question => question.Id != 0)
                .Select(question => question.Id);
            // Only questions found in the database with a posted id are updated; a posted id with
            // no matching row is skipped, and its controls are not written.
            var existingQuestions = await _atlasDataRepository.Read<Question>()
                .Where(question => questionIdsToUpdate.Contains(question.Id))
                .ToListAsync();
            var questionsToSave = new List<Question>();
            // The request's abort token is passed so the user and tenant lookups stop if the
            // client disconnects.
            string userId = await _userSvc.GetUserIdByUserName(User.Identity?.Name, HttpContext.RequestAborted);
            var tenant = await _userSvc.GetTenantDetailsByUserName(User.Identity?.Name, HttpContext.RequestAborted);

            // Each stored question's posted copy is searched for by id across all sections; if two
            // posted questions share an id, the first one wins.
            foreach (var question in existingQuestions)
            {
                var updated = sections
                    .SelectMany(section => section.Questions)
                    .FirstOrDefault(q => q.Id == question.Id);
                if (updated == null)
                {
                    continue;
                }
                // A question flagged deleted is removed at once and is not added to
                // questionsToSave, so no controls are rebuilt for it below.
                if (updated.IsDeleted.HasValue && updated.IsDeleted.Value)
                {
                    await _atlasDataRepository.Delete<Question>(question);
                    continue;
                }
                // Every editable field is overwritten from the posted copy, including Section and
                // SectionIndex, which is how a question moves between sections.
                question.Prompt = updated.Prompt;
                question.ControlNumber = updated.ControlNumber;
                question.LastUpdatedById = userId;
                question.DateLastUpdated = DateTime.UtcNow;
                question.QuestionType = updated.QuestionType;
                question.Section = updated.Section;
                // Answer options are stored as a JSON string; a null value in the request clears
                // them.
                question.StaticAnswerOptions = updated.StaticAnswerOptions != null
                    ? JsonConvert.SerializeObject(updated.StaticAnswerOptions)
                    : null;
                question.Required = updated.Required;
                question.AskQuestion = updated.AskQuestion;
                question.UploadEnabled = updated.UploadEnabled;
                question.QUID = updated.Quid;
                question.SectionIndex = updated.SectionIndex;
                question.MaxScore = updated.MaxScore;
                question.ResponseScore = updated.ResponseScore;
                questionsToSave.Add(question);
            }

            // Questions with Id 0 are new. Each gets a fresh UUID, the caller as creator, the
            // caller's tenant and this questionnaire as parent, and starts private with empty Name
            // and Label and no last-update stamp.
            foreach (var newQuestion in sections.SelectMany(section => section.Questions).Where(question => question.Id == 0))
            {
                questionsToSave.Add(new Question
                {
                    UUID = Guid.NewGuid().ToString(),
                    CreatedById = userId,
                    DateCreated = DateTime.UtcNow,
                    LastUpdatedById = null,
                    IsPublic = false,
                    ParentQuestionnaireId = questionnaireId,
                    Name = string.Empty,
                    Label = string.Empty,
                    Prompt = newQuestion.Prompt,
                    TenantsId = tenant.Id,
                    DateLastUpdated = null,
                    ControlNumber = newQuestion.ControlNumber,
                    QuestionType = newQuestion.QuestionType,
                    Section = newQuestion.Section,
                    StaticAnswerOptions = newQuestion.StaticAnswerOptions != null
                        ? JsonConvert.SerializeObject(newQuestion.StaticAnswerOptions)
                        : null,
                    Required = newQuestion.Required,
                    AskQuestion = newQuestion.AskQuestion,
                    UploadEnabled = newQuestion.UploadEnabled,
                    QUID = newQuestion.Quid,
                    SectionIndex = newQuestion.SectionIndex,
                    MaxScore = newQuestion.MaxScore,
                    ResponseScore = newQuestion.ResponseScore
                });
            }
            // Existing and new questions are saved together. The new ones must have their database
            // ids after this call, because the control step below links controls through
            // savedQuestion.Id.
            await _atlasDataRepository.AddOrUpdate<Question>(questionsToSave);

            // Controls are replaced rather than merged. Every stored control of a posted existing
            // question is deleted, then controls are rebuilt from the request for each non-deleted
            // question that lists any.
            var newControls = new List<questionControl>();
            var questionsWithControls = sections
                .SelectMany(section => section.Questions)
                .Where(question => (!question.IsDeleted.HasValue || !question.IsDeleted.Value) && question.Controls.Count > 0)
                .ToList();
            // The control lookup reuses questionIdsToUpdate, so controls of questions deleted
            // above are also removed here.
            var existingControls = await _atlasDataRepository.Read<questionControl>()
                .Where(control => questionIdsToUpdate.Contains(control.QuestionId))
                .ToListAsync();
            if (existingControls.Count > 0)
            {
                await _atlasDataRepository.Delete<questionControl>(existingControls);
            }

            foreach (var q in questionsWithControls)
            {
                // Posted questions are matched to saved ones by QUID, because new questions still
                // had id 0 in the request. A question whose QUID matches nothing saved gets no
                // controls, and with duplicate QUIDs the first saved question receives them.
                var savedQuestion = questionsToSave.FirstOrDefault(saved => saved.QUID == q.Quid);
                if (savedQuestion == null)
                {
                    continue;
                }
                foreach (var control in q.Controls)
                {
                    // Each control copies family, control id, title and security control id from
                    // the request, and is stamped with the caller, the caller's tenant and a new
                    // UUID.
                    newControls.Add(new questionControl
                    {
                        Family = control.Family,
                        ControlId = control.ControlId,
                        Title = control.Title,
                        SecurityControlId = control.SecurityControlId,
                        QuestionId = savedQuestion.Id,
                        CreatedById = userId,
                        DateCreated = DateTime.UtcNow,
                        LastUpdatedById = null,
                        IsPublic = true,
                        UUID = Guid.NewGuid().ToString(),
                        TenantsId = tenant.Id
                    });
                }
            }
            // All rebuilt controls are saved in one call, after which the action returns an empty
            // 200.
            await _atlasDataRepository.AddOrUpdate<questionControl>(newControls);
            return Ok();
        }

        /// <summary>
        /// Version 2.0 of anonymous self-assignment, with two paths. Either the signed-in caller
        /// becomes the single assignee and gets the instance back directly, or a caller supplies an
        /// email list and is sent a link instead.
        /// </summary>
        [HttpPost]
        [AllowAnonymous]
        [Route("selfAssignQuestionnaire")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [MapToApiVersion("2.0")]
        public async Task<IActionResult> SelfAssignQuestionnairesV2([FromBody] QuestionnaireInstanceModel model)
        {
            // A non-empty Assignees list means self-assignment by the signed-in user; the posted
            // ids only choose this branch and are not kept.
            if (model.Assignees.Count > 0)
            {
                // An anonymous request has no user name, so currentUserId is null and the email
                // check below answers 400.
                string currentUserId = string.IsNullOrEmpty(User.Identity?.Name)
                    ? null
                    : await _userSvc.GetUserIdByUserName(User.Identity?.Name);
                // The list is trimmed from the end down to one entry, so three posted ids become
                // just the first, and that entry is then replaced by the caller's own id.
                while (model.Assignees.Count > 1)
                {
                    model.Assignees.RemoveAt(model.Assignees.Count - 1);
                }
                model.Assignees[0] = currentUserId;
                var user = string.IsNullOrEmpty(currentUserId) ? null : await _userSvc.GetUserById(currentUserId);
                // The caller's own email replaces any posted email list, and a caller with no
                // email cannot use this path.
                if (user != null && user.Email != null)
                {
                    model.EmailList = user.Email;
                }
                else
                {
                    return BadRequest("ERROR: Logged in user " + model.Assignees[0] + " has no email address.");
                }
            }
            else if (!string.IsNullOrEmpty(model.EmailList) && !_questionnaireService.ValidateEmail(model.EmailList))
            {
                return BadRequest("Invalid Email Address " + model.EmailList);
            }
            try
            {
                // The service returns a list, and only its first instance is used in either
                // branch.
                var instances = await _questionnaireService.SelfAssignQuestionnaire(model);
                var instance = instances[0];
                // The assignee path returns the instance itself, so the signed-in user can open it
                // without an email.
                if (model.Assignees.Count > 0)
                {
                    return Ok(instance);
                }
                // The email path returns an empty 200 only when the send reports the success text;
                // any other text becomes the 400 body.
                string emailResult = await SendAssignmentEmail(instance, model.EmailList);
                if (emailResult != EmailSentSuccessfullyMessage)
                {
                    return BadRequest(emailResult);
                }
                return Ok();
            }
            catch (ArgumentException ex)
            {
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Version 1.0 of self-assignment on the same path as SelfAssignQuestionnairesV2, chosen by
        /// API version. It takes a single AssigneeId instead of a list but follows the same two
        /// paths.
        /// </summary>
        [HttpPost]
        [AllowAnonymous]
        [Route("/api/questionnaires/selfAssignQuestionnaire")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Obsolete("This endpoint is deprecated and will be removed in a future version. Use the v2 endpoint instead.")]
        [MapToApiVersion("1.0")]
        public async Task<IActionResult> SelfAssignQuestionnaires([FromBody] QuestionnaireInstanceCreateModel model)
        {
            // A 299 Warning header tells clients of this version that the endpoint is deprecated.
            HttpContext.Response.Headers.Append("Warning", "299 - Deprecated API - This endpoint is deprecated and will be removed in a future version. Use the v2 endpoint instead.");
            // A non-empty AssigneeId is replaced by the signed-in caller's id, or by null for an
            // anonymous caller, which then fails the email check below.
            if (!string.IsNullOrEmpty(model.AssigneeId))
            {
                model.AssigneeId = string.IsNullOrEmpty(User.Identity?.Name)
                    ? null
                    : await _userSvc.GetUserIdByUserName(User.Identity?.Name);
                var user = string.IsNullOrEmpty(model.AssigneeId) ? null : await _userSvc.GetUserById(model.AssigneeId);
                if (user != null && user.Email != null)
                {
                    model.EmailList = user.Email;
                }
                else
                {
                    return BadRequest("ERROR: Logged in user " + model.AssigneeId + " has no email address.");
                }
            }
            else if (!string.IsNullOrEmpty(model.EmailList) && !_questionnaireService.ValidateEmail(model.EmailList))
            {
                return BadRequest("Invalid Email Address " + model.EmailList);
            }
            try
            {
                var instances = await _questionnaireService.SelfAssignQuestionnaire(model);
                var instance = instances[0];
                // This check reads the replaced AssigneeId, which by now holds the caller's
                // non-empty id, so the signed-in path returns the instance.
                if (!string.IsNullOrEmpty(model.AssigneeId))
                {
                    return Ok(instance);
                }
                string emailResult = await SendAssignmentEmail(instance, model.EmailList);
                if (emailResult != EmailSentSuccessfullyMessage)
                {
                    return BadRequest(emailResult);
                }
                return Ok();
            }
            catch (ArgumentException ex)
            {
                return BadRequest(ex.Message);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Version 2.0 bulk assignment. It creates instances of one or more questionnaires for a
        /// list of assignee user ids or an email list, emails each recipient, and returns how many
        /// instances were created.
        /// </summary>
        [HttpPost]
        [Route("createInstancesFromQuestionnaires")]
        [MapToApiVersion("2.0")]
        public async Task<IActionResult> CreateInstancesFromQuestionnairesV2([FromBody] QuestionnaireInstanceModel questionnaireInstanceCreateModel)
        {
            // An invalid email list is rejected before anything is created.
            if (!string.IsNullOrEmpty(questionnaireInstanceCreateModel.EmailList) && !_questionnaireService.ValidateEmail(questionnaireInstanceCreateModel.EmailList))
            {
                return BadRequest("Invalid Email Address " + questionnaireInstanceCreateModel.EmailList);
            }
            // Tenant, creator and last updater come from the caller and overwrite whatever the
            // body held.
            questionnaireInstanceCreateModel.TenantsId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);
            questionnaireInstanceCreateModel.CreatedById = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            questionnaireInstanceCreateModel.LastUpdatedById = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            var users = new List<atlasUser>();
            // Assignee users are loaded in one call so their emails can be looked up per instance
            // below; with no assignees the list stays empty.
            if (questionnaireInstanceCreateModel.Assignees.Count > 0)
            {
                users = await _userSvc.GetMultipleUsersById(questionnaireInstanceCreateModel.Assignees);
            }
            var instances = new List<QuestionnaireInstances>();
            int instancesCreatedCount = 0;
            try
            {
                // Every questionnaire is checked before any instance is made, so a single
                // questionnaire with zero questions stops the whole request and nothing is
                // created.
                foreach (int questionnaireId in questionnaireInstanceCreateModel.QuestionnaireIds)
                {
                    int questionCount = await _questionnaireService.GetQuestionCount(questionnaireId);
                    if (questionCount == 0)
                    {
                        return BadRequest("No instances created. Each questionnaire must have at least one question to be assigned.");
                    }
                }
                instances = await _questionnaireService.CreateQuestionnaireInstancesFromQuestionnairesV2(questionnaireInstanceCreateModel);
                instancesCreatedCount = instances.Count;
            }
            catch (ArgumentException ex)
            {
                return BadRequest(ex.Message);
            }
            catch (Exception)
            {
                return BadRequest("Internal Server Error: Unable to complete request.");
            }
            // Emails go out only after all instances exist. An early return inside this loop does
            // not undo the instances already created, and instances later in the loop get no
            // email.
            try
            {
                foreach (var qi in instances)
                {
                    // With assignees, every instance is emailed to every assignee. An assignee id
                    // not among the loaded users, or one without an email, ends the request with
                    // 400.
                    if (questionnaireInstanceCreateModel.Assignees.Count > 0)
                    {
                        foreach (string assignee in questionnaireInstanceCreateModel.Assignees)
                        {
                            var user = users.FirstOrDefault(u => u.Id == assignee);
                            if (user == null || user.Email == null)
                            {
                                return BadRequest("There is no email tied to this Questionnaire Instance.");
                            }
                            string emailResult = await SendAssignmentEmail(qi, user.Email);
                            if (emailResult != EmailSentSuccessfullyMessage)
                            {
                                return StatusCode(500, emailResult);
                            }
                        }
                        // The continue skips the email-list branch, so assignees take precedence
                        // over an email list.
                        continue;
                    }
                    if (!string.IsNullOrEmpty(questionnaireInstanceCreateModel.EmailList))
                    {
                        // Addresses come from the instance's own EmailList as the service returned
                        // it, split on commas, so two comma-separated addresses give two separate
                        // sends. Before each send the instance's EmailList is set to the request's
                        // list.
                        string[] emails = qi.EmailList.Split(",");
                        foreach (string email in emails)
                        {
                            qi.EmailList = questionnaireInstanceCreateModel.EmailList;
                            string emailResult = await SendAssignmentEmail(qi, email);
                            if (emailResult != EmailSentSuccessfullyMessage)
                            {
                                return StatusCode(500, emailResult);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return BadRequest("Failed to send emails for new responses. " + ex.Message);
            }
            // The body is only the number of created instances, not the instances themselves.
            return Ok(instancesCreatedCount);
        }

        /// <summary>
        /// Version 1.0 bulk assignment for a single AssigneeId. It mirrors the 2.0 action but works
        /// with the create models the service returns.
        /// </summary>
        [HttpPost]
        [Route("createInstancesFromQuestionnaires")]
        [Obsolete("This endpoint is deprecated and will be removed in a future version. Use the v2 endpoint instead.")]
        [MapToApiVersion("1.0")]
        public async Task<IActionResult> CreateInstancesFromQuestionnaires([FromBody] QuestionnaireInstanceCreateModel questionnaireInstanceCreateModel)
        {
            HttpContext.Response.Headers.Append("Warning", "299 - Deprecated API - This endpoint is deprecated and will be removed in a future version. Use the v2 endpoint instead.");
            if (!string.IsNullOrEmpty(questionnaireInstanceCreateModel.EmailList) && !_questionnaireService.ValidateEmail(questionnaireInstanceCreateModel.EmailList))
            {
                return BadRequest("Invalid Email Address " + questionnaireInstanceCreateModel.EmailList);
            }
            questionnaireInstanceCreateModel.TenantsId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);
            questionnaireInstanceCreateModel.CreatedById = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            questionnaireInstanceCreateModel.LastUpdatedById = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            // The assignee is loaded once before the loop; it goes unused when the request has an
            // email list, since that list wins below.
            var assigneeUser = await _userSvc.GetUserById(questionnaireInstanceCreateModel.AssigneeId);
            var instances = new List<QuestionnaireInstanceCreateModel>();
            int instancesCreatedCount = 0;
            try
            {
                foreach (int questionnaireId in questionnaireInstanceCreateModel.QuestionnaireIds)
                {
                    int questionCount = await _questionnaireService.GetQuestionCount(questionnaireId);
                    if (questionCount == 0)
                    {
                        return BadRequest("No instances created. Each questionnaire must have at least one question to be assigned.");
                    }
                }
                instances = await _questionnaireService.CreateQuestionnaireInstancesFromQuestionnaires(questionnaireInstanceCreateModel);
                instancesCreatedCount = instances.Count;
            }
            catch (ArgumentException ex)
            {
                return BadRequest(ex.Message);
            }
            catch (Exception)
            {
                return BadRequest("Internal Server Error: Unable to complete request.");
            }
            // For each instance the request's email list wins over the assignee's email. With
            // neither, the action answers 400 at the first such instance, and all instances stay
            // created.
            foreach (var instance in instances)
            {
                if (!string.IsNullOrEmpty(questionnaireInstanceCreateModel.EmailList))
                {
                    instance.EmailList = questionnaireInstanceCreateModel.EmailList;
                    string emailResult = await SendAssignmentEmail(instance, instance.EmailList);
                    if (emailResult != EmailSentSuccessfullyMessage)
                    {
                        return StatusCode(500, emailResult);
                    }
                    continue;
                }
                if (assigneeUser?.Email != null)
                {
                    instance.EmailList = assigneeUser.Email;
                    string emailResult = await SendAssignmentEmail(instance, assigneeUser.Email);
                    if (emailResult != EmailSentSuccessfullyMessage)
                    {
                        return StatusCode(500, emailResult);
                    }
                    continue;
                }
                return BadRequest("There is no email tied to this Questionnaire Instance.");
            }
            return Ok(instancesCreatedCount);
        }

        /// <summary>
        /// Version 2.0 bulk assignment that returns the created instances and any email failures
        /// instead of a count. Failures while checking or creating give a 400 with an empty
        /// instance list. Once instances exist, email problems never undo them and give 200 or 207.
        /// </summary>
        [HttpPost]
        [Route("createInstancesFromQuestionnairesReturnInstances")]
        [MapToApiVersion("2.0")]
        public async Task<ActionResult<QuestionnaireInstanceCreationResponseModel>> CreateInstancesFromQuestionnairesReturnInstancesV2([FromBody] QuestionnaireInstanceModel createModel)
        {
            if (!string.IsNullOrEmpty(createModel.EmailList) && !_questionnaireService.ValidateEmail(createModel.EmailList))
            {
                return BadRequest(new QuestionnaireInstancesCreationResponse
                {
                    Message = "Invalid email list: " + createModel.EmailList,
                    CreatedInstances = new List<QuestionnaireInstanceCreateModel>(),
                    EmailFailureMessages = new List<string>()
                });
            }
            try
            {
                // A questionnaire with no questions stops the request before any instance exists,
                // and the message names its id. An exception from the count check is also answered
                // before anything is created.
                foreach (int id in createModel.QuestionnaireIds)
                {
                    int questionCount = await _questionnaireService.GetQuestionCount(id);
                    if (questionCount == 0)
                    {
                        return BadRequest(new QuestionnaireInstancesCreationResponse
                        {
                            Message = $"Questionnaire ID {id} has no questions; no instances created",
                            CreatedInstances = new List<QuestionnaireInstanceCreateModel>(),
                            EmailFailureMessages = new List<string>()
                        });
                    }
                }
            }
            catch (Exception e)
            {
                return BadRequest(new QuestionnaireInstancesCreationResponse
                {
                    Message = "Unable to check questionnaire question count: " + e.Message + "; no instances created",
                    CreatedInstances = new List<QuestionnaireInstanceCreateModel>(),
                    EmailFailureMessages = new List<string>()
                });
            }
            // The caller's tenant and ids are stamped only after the checks pass.
            createModel.TenantsId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);
            createModel.CreatedById = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            createModel.LastUpdatedById = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            List<QuestionnaireInstances> instances;
            try
            {
                instances = await _questionnaireService.CreateQuestionnaireInstancesFromQuestionnairesV2(createModel);
            }
            catch (Exception e)
            {
                return BadRequest(new QuestionnaireInstancesCreationResponse
                {
                    Message = "Unable to create instances: " + e.Message,
                    CreatedInstances = new List<QuestionnaireInstanceCreateModel>(),
                    EmailFailureMessages = new List<string>()
                });
            }
            try
            {
                // SendEmailsForInstances is called whatever SendEmail holds, with the model and
                // its flag passed along, and returns a list of failure messages. When SendEmail is
                // false, the 200 reply lists no failures even if the service returned some.
                var emailFailures = await _questionnaireService.SendEmailsForInstances(instances, createModel);
                if (!createModel.SendEmail)
                {
                    // For every success reply, the created instances are mapped to response models
                    // with AutoMapper.
                    return Ok(new QuestionnaireInstanceCreationResponseModel
                    {
                        Message = "All questionnaire instances created; no emails sent as they were not required",
                        CreatedInstances = _mapper.Map<List<QuestionnaireInstanceResponseModel>>(instances),
                        EmailFailureMessages = new List<string>()
                    });
                }
                if (createModel.SendEmail)
                {
                    if (emailFailures.Count == 0)
                    {
                        return Ok(new QuestionnaireInstanceCreationResponseModel
                        {
                            Message = "All questionnaire instances created; all recipients emailed",
                            CreatedInstances = _mapper.Map<List<QuestionnaireInstanceResponseModel>>(instances),
                            EmailFailureMessages = new List<string>()
                        });
                    }
                    // The 207 Multi-Status reply marks that every instance was created but some
                    // emails failed, and it carries the service's failure messages in
                    // EmailFailureMessages.
                    return StatusCode(207, new QuestionnaireInstanceCreationResponseModel
                    {
                        Message = "All questionnaire instances created; encountered email send failures",
                        CreatedInstances = _mapper.Map<List<QuestionnaireInstanceResponseModel>>(instances),
                        EmailFailureMessages = emailFailures
                    });
                }
            }
            catch (Exception e)
            {
                return StatusCode(207, new QuestionnaireInstanceCreationResponseModel
                {
                    Message = "All questionnaire instances created; there were unexpected email send failures: " + e.Message,
                    CreatedInstances = _mapper.Map<List<QuestionnaireInstanceResponseModel>>(instances),
                    EmailFailureMessages = new List<string>()
                });
            }
            return BadRequest(new QuestionnaireInstanceCreationResponseModel
            {
                Message = "Unexpected behavior for endpoint -- should have returned some other status by this point",
                CreatedInstances = new List<QuestionnaireInstanceResponseModel>(),
                EmailFailureMessages = new List<string>()
            });
        }

        /// <summary>
        /// Version 1.0 of the instance-returning bulk assignment. It follows the 2.0 action but
        /// sends one email per instance itself and returns the create models.
        /// </summary>
        [HttpPost]
        [Route("/api/questionnaires/createInstancesFromQuestionnairesReturnInstances")]
        [Obsolete("This endpoint is deprecated and will be removed in a future version. Use the v2 endpoint instead.")]
        [MapToApiVersion("1.0")]
        public async Task<ActionResult<QuestionnaireInstancesCreationResponse>> CreateInstancesFromQuestionnairesReturnInstances([FromBody] QuestionnaireInstanceCreateModel createModel)
        {
            HttpContext.Response.Headers.Append("Warning", "299 - Deprecated API - This endpoint is deprecated and will be removed in a future version. Use the v2 endpoint instead.");
            if (!string.IsNullOrEmpty(createModel.EmailList) && !_questionnaireService.ValidateEmail(createModel.EmailList))
            {
                return BadRequest(new QuestionnaireInstancesCreationResponse
                {
                    Message = "Invalid email list: " + createModel.EmailList,
                    CreatedInstances = new List<QuestionnaireInstanceCreateModel>(),
                    EmailFailureMessages = new List<string>()
                });
            }
            try
            {
                foreach (int id in createModel.QuestionnaireIds)
                {
                    int questionCount = await _questionnaireService.GetQuestionCount(id);
                    if (questionCount == 0)
                    {
                        return BadRequest(new QuestionnaireInstancesCreationResponse
                        {
                            Message = $"Questionnaire ID {id} has no questions; no instances created",
                            CreatedInstances = new List<QuestionnaireInstanceCreateModel>(),
                            EmailFailureMessages = new List<string>()
                        });
                    }
                }
            }
            catch (Exception e)
            {
                return BadRequest(new QuestionnaireInstancesCreationResponse
                {
                    Message = "Unable to check questionnaire question count: " + e.Message + "; no instances created",
                    CreatedInstances = new List<QuestionnaireInstanceCreateModel>(),
                    EmailFailureMessages = new List<string>()
                });
            }
            createModel.TenantsId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);
            createModel.CreatedById = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            createModel.LastUpdatedById = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            // The assignee is loaded once for all instances; when it is null or has no email, only
            // the email list can be used.
            var assigneeUser = await _userSvc.GetUserById(createModel.AssigneeId);
            List<QuestionnaireInstanceCreateModel> instances;
            try
            {
                instances = await _questionnaireService.CreateQuestionnaireInstancesFromQuestionnaires(createModel);
            }
            catch (Exception e)
            {
                return BadRequest(new QuestionnaireInstancesCreationResponse
                {
                    Message = "Unable to create instances: " + e.Message,
                    CreatedInstances = new List<QuestionnaireInstanceCreateModel>(),
                    EmailFailureMessages = new List<string>()
                });
            }
            try
            {
                // Failures are collected instead of ending the request, so one failed send does
                // not stop the rest.
                var emailFailuresList = new List<string>();
                foreach (var instance in instances)
                {
                    // Nothing is sent when SendEmail is false. Otherwise the request's email list
                    // wins over the assignee's email, and an instance with neither gets no email
                    // and no failure message.
                    if (!string.IsNullOrEmpty(createModel.EmailList) && createModel.SendEmail)
                    {
                        instance.EmailList = createModel.EmailList;
                        string emailResult = await SendAssignmentEmail(instance, instance.EmailList);
                        if (emailResult != EmailSentSuccessfullyMessage)
                        {
                            // Each failure message names the instance id and quotes the address
                            // text that failed.
                            emailFailuresList.Add($"Instance {instance.Id} was created, but email '{instance.EmailList}' failed to send");
                        }
                    }
                    else if (assigneeUser?.Email != null && createModel.SendEmail)
                    {
                        instance.EmailList = assigneeUser.Email;
                        string emailResult = await SendAssignmentEmail(instance, assigneeUser.Email);
                        if (emailResult != EmailSentSuccessfullyMessage)
                        {
                            emailFailuresList.Add($"Instance {instance.Id} was created, but assignee user email '{instance.EmailList}' failed to send");
                        }
                    }
                }
                if (!createModel.SendEmail)
                {
                    return Ok(new QuestionnaireInstancesCreationResponse
                    {
                        Message = "All questionnaire instances created; no emails sent as they were not required",
                        CreatedInstances = instances,
                        EmailFailureMessages = new List<string>()
                    });
                }
                if (createModel.SendEmail)
                {
                    if (emailFailuresList.Count == 0)
                    {
                        return Ok(new QuestionnaireInstancesCreationResponse
                        {
                            Message = "All questionnaire instances created; all recipients emailed",
                            CreatedInstances = instances,
                            EmailFailureMessages = new List<string>()
                        });
                    }
                    return StatusCode(207, new QuestionnaireInstancesCreationResponse
                    {
                        Message = "All questionnaire instances created; encountered email send failures",
                        CreatedInstances = instances,
                        EmailFailureMessages = emailFailuresList
                    });
                }
            }
            catch (Exception e)
            {
                return StatusCode(207, new QuestionnaireInstancesCreationResponse
                {
                    Message = "All questionnaire instances created; there were unexpected email send failures: " + e.Message,
                    CreatedInstances = instances,
                    EmailFailureMessages = new List<string>()
                });
            }
            return BadRequest(new QuestionnaireInstancesCreationResponse
            {
                Message = "Unexpected behavior for endpoint -- should have returned some other status by this point",
                CreatedInstances = new List<QuestionnaireInstanceCreateModel>(),
                EmailFailureMessages = new List<string>()
            });
        }

        /// <summary>
        /// Creates a recurring assignment through the service for an existing questionnaire, active
        /// or not, and returns the service's response model.
        /// </summary>
        [HttpPost]
        [Route("/api/questionnaires/createRecurringAssignment")]
        public async Task<ActionResult<QuestionnaireRecurringAssignmentResponseModel>> CreateRecurringAssignment([FromBody] QuestionnaireRecurringAssignmentCreateModel createModel)
        {
            // Model-binding errors, such as missing required fields, return the full ModelState as
            // a 400.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            try
            {
                // An empty email skips the format check and is passed on to the service.
                if (!string.IsNullOrEmpty(createModel.Email) && !_questionnaireService.ValidateEmail(createModel.Email))
                {
                    return BadRequest("Invalid email address");
                }
                // The questionnaire is loaded here so the service receives the entity, and an
                // unknown id gets a 400 instead of reaching the service.
                var questionnaire = await _atlasDataRepository.Read<Questionnaires>()
                    .FirstOrDefaultAsync(q => q.Id == createModel.QuestionnaireId);
                if (questionnaire == null)
                {
                    return BadRequest("Invalid questionnaire ID");
                }
                var result = await _questionnaireService.CreateRecurringAssignment(createModel, questionnaire);
                return Ok(result);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Lists the recurring assignments of one questionnaire, each with its computed next send.
        /// An unknown questionnaire gives 400, and one with no assignments gives an empty list.
        /// Because of the int route constraint, a non-numeric id does not match this route.
        /// </summary>
        [HttpGet]
        [Route("/api/questionnaires/getRecurringAssignments/{questionnaireId:int}")]
        public async Task<ActionResult<List<QuestionnaireRecurringAssignmentResponseModel>>> GetRecurringAssignments(int questionnaireId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            try
            {
                var questionnaire = await _atlasDataRepository.Read<Questionnaires>()
                    .FirstOrDefaultAsync(q => q.Id == questionnaireId);
                if (questionnaire == null)
                {
                    return BadRequest("Invalid questionnaire ID");
                }
                var assignments = await _atlasDataRepository.Read<QuestionnaireRecurringAssignment>()
                    .Where(x => x.QuestionnaireId == questionnaireId)
                    .ToListAsync();
                // Each assignment is mapped in memory by MapRecurringAssignment, which also
                // derives its NextSend.
                var result = assignments.Select(MapRecurringAssignment).ToList();
                return Ok(result);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Deletes one recurring assignment by id and returns that id as the body; an unknown id
        /// gives 400.
        /// </summary>
        [HttpDelete]
        [Route("/api/questionnaires/deleteRecurringAssignment/{assignmentId:int}")]
        public async Task<ActionResult<List<int>>> DeleteRecurringAssignment(int assignmentId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            try
            {
                var recurringAssignment = await _atlasDataRepository.Read<QuestionnaireRecurringAssignment>()
                    .FirstOrDefaultAsync(q => q.Id == assignmentId);
                if (recurringAssignment == null)
                {
                    return BadRequest("Invalid recurring assignment Id");
                }
                // The row is removed, not flagged, and the returned id is read afterwards from the
                // entity already in memory.
                await _atlasDataRepository.Delete<QuestionnaireRecurringAssignment>(recurringAssignment);
                return Ok(recurringAssignment.Id);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the editable fields of an active questionnaire with the posted view model and
        /// echoes the model back. The route ID picks the record; the body's Id is only checked to
        /// be positive.
        /// </summary>
        [HttpPut("{ID}")]
        public async Task<ActionResult<QuestionnaireCreateModel>> Update(int ID, [FromBody] QuestionnaireViewModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            // Only active records can be updated, so a soft-deleted questionnaire returns 404.
            var questionnaire = await _atlasDataRepository.Read<Questionnaires>()
                .Where(x => x.Active)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            if (questionnaire == null)
            {
                return NotFound();
            }
            // Validation runs first, but its message is reported only after the Id check, so a
            // body with Id 0 and no title gets the Id error.
            string validationMessage = Validate(d);
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            if (validationMessage != string.Empty)
            {
                return BadRequest(validationMessage);
            }
            // TenantsId is set to the caller's tenant on every update.
            questionnaire.TenantsId = tenantId;
            questionnaire.DateLastUpdated = DateTime.UtcNow;
            questionnaire.LastUpdatedById = strUser;
            questionnaire.Title = d.Title;
            questionnaire.OwnerId = d.OwnerId;
            questionnaire.Description = d.Description;
            questionnaire.Instructions = d.Instructions;
            questionnaire.Rules = d.Rules;
            // Active comes from the body, so sending false here also hides the questionnaire, as
            // Delete does.
            questionnaire.Active = d.Active;
            // Sections is serialized from the body and replaces the stored JSON as a whole.
            questionnaire.Sections = JsonConvert.SerializeObject(d.Sections);
            questionnaire.LoginRequired = d.LoginRequired;
            questionnaire.AllowPublicUrl = d.AllowPublicUrl;
            questionnaire.EnableScoring = d.EnableScoring;
            questionnaire.ProfilesId = d.ProfilesId;
            questionnaire.EnableQuestionAssignment = d.EnableQuestionAssignment;
            await _atlasDataRepository.AddOrUpdate<Questionnaires>(questionnaire);
            return Ok(d);
        }

        /// <summary>
        /// Imports a questionnaire from an uploaded file of at most 5,000,000 bytes and returns the
        /// id of the questionnaire the service creates for the caller and tenant.
        /// </summary>
        [HttpPost]
        [Route("/api/questionnaires/upload")]
        [RequestSizeLimit(5000000L)]
        public async Task<ActionResult<int>> Upload(IFormFile file)
        {
            // A missing or empty file is answered through Content with the plain text "file not
            // selected".
            if (file == null || file.Length == 0)
            {
                return Content("file not selected");
            }
            int tenant = await _userSvc.GetUserTenantByUserName(User.Identity?.Name);
            string userId = await _userSvc.GetUserIdByUserName(User.Identity?.Name);
            int questionnaireId = await _questionnaireService.ParseUploadedQuestionnaire(file, userId, tenant);
            return Ok(questionnaireId);
        }

        /// <summary>
        /// Assigns a questionnaire from an uploaded file, also capped at 5,000,000 bytes; a
        /// questionnaire id of 0 or less is rejected before parsing.
        /// </summary>
        [HttpPost]
        [Route("/api/questionnaires/uploadBulkEmailAssignment/{questionnaireId}")]
        [RequestSizeLimit(5000000L)]
        public async Task<ActionResult> UploadBulkEmailAssignment(IFormFile file, int questionnaireId)
        {
            if (file == null || file.Length == 0)
            {
                return Content("file not selected");
            }
            if (questionnaireId <= 0)
            {
                return BadRequest("Invalid questionnaire Id");
            }
            try
            {
                // The request's Origin header values go to the service with the file, and any
                // exception, parse errors included, becomes a 400 with its message.
                await _questionnaireService.ParseBulkEmailAssignment(file, questionnaireId, Request.Headers.Origin);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
            return Ok();
        }

        /// <summary>
        /// Reports how many instances of a questionnaire the service lists as updatable; only the
        /// count is returned, not the instances.
        /// </summary>
        [HttpGet]
        [Route("/api/questionnaires/getUpdatableInstances/{questionnaireId}")]
        public async Task<ActionResult> GetUpdatableInstances(int questionnaireId)
        {
            if (questionnaireId <= 0)
            {
                return BadRequest("Invalid questionnaire Id");
            }
            List<QuestionnaireInstanceViewModel> instances;
            try
            {
                instances = await _questionnaireService.GetUpdatableQuestionnaireInstances(questionnaireId);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
            return Ok(instances.Count);
        }

        /// <summary>
        /// Asks the service to update the questionnaire's assigned instances and returns the
        /// updated list. The body is a bare JSON number holding the questionnaire id.
        /// </summary>
        [HttpPut]
        [Route("updateAssignedInstances")]
        public async Task<ActionResult> UpdateAssignedInstances([FromBody] int questionnaireId)
        {
            if (questionnaireId <= 0)
            {
                return BadRequest("Invalid questionnaire Id");
            }
            List<QuestionnaireInstanceViewModel> instances;
            try
            {
                instances = await _questionnaireService.UpdateQuestionnaireInstances(questionnaireId);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
            return Ok(instances);
        }

        /// <summary>
        /// NonAction keeps this helper from being routed, and IgnoreApi hides it from API docs. It
        /// returns an empty string when title and owner are both present, otherwise one line per
        /// missing value. When both are blank or whitespace, the result is "Title is required."
        /// then "Owner is required.", each followed by a line break.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(QuestionnaireViewModel q)
        {
            var sb = new StringBuilder();
            if (string.IsNullOrWhiteSpace(q.Title))
            {
                sb.AppendLine("Title is required.");
            }
            if (string.IsNullOrWhiteSpace(q.OwnerId))
            {
                sb.AppendLine("Owner is required.");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Soft delete: the questionnaire is marked inactive rather than removed, so it drops out
        /// of every query here that filters on Active. The lookup uses Get with null instead of
        /// Read and has no Active filter, so deleting an already inactive record still returns 200
        /// with its id.
        /// </summary>
        [HttpDelete("{ID}")]
        public async Task<ActionResult<int>> Delete(int ID)
        {
            var questionnaire = await _atlasDataRepository.Get<Questionnaires>(null)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            if (questionnaire == null)
            {
                return NotFound();
            }
            questionnaire.Active = false;
            // This AddOrUpdate overload takes an explicit token; CancellationToken.None means the
            // save is not tied to the request being aborted.
            await _atlasDataRepository.AddOrUpdate(CancellationToken.None, questionnaire);
            return Ok(ID);
        }

        /// <summary>
        /// Returns one active questionnaire by id as a view model, or 404 when it is missing or
        /// inactive. Owner, LastUpdatedBy and CreatedBy are loaded before mapping.
        /// </summary>
        [HttpGet("{intID}")]
        public async Task<ActionResult<QuestionnaireViewModel>> Find(int intID)
        {
            var questionnaire = await _atlasDataRepository.Read<Questionnaires>()
                .Include(x => x.Owner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intID)
                .Where(d => d.Active)
                .FirstOrDefaultAsync();
            if (questionnaire == null)
            {
                return NotFound();
            }
            var viewModel = new QuestionnaireViewModel().MapFrom(questionnaire);
            return Ok(viewModel);
        }

        /// <summary>
        /// Builds the response link for an instance from the request's Origin header and has the
        /// service send it to one address. The return value is the service's status text, which
        /// callers compare with EmailSentSuccessfullyMessage.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<string> SendAssignmentEmail(QuestionnaireInstances model, string emailAddress)
        {
            // The link is the origin, then /questionnaires/response/, then the instance UUID.
            // Without an Origin header, FirstOrDefault gives null, which concatenates as empty and
            // leaves a relative path; a null model leaves the UUID part empty.
            string link = Request.Headers.Origin.FirstOrDefault() + "/questionnaires/response/" + model?.UUID;
            return await _questionnaireService.SendAssignmentEmail(model, link, emailAddress);
        }

        /// <summary>
        /// Same link building for the create-model type that the 1.0 actions get back from the
        /// service.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<string> SendAssignmentEmail(QuestionnaireInstanceCreateModel model, string emailAddress)
        {
            string link = Request.Headers.Origin.FirstOrDefault() + "/questionnaires/response/" + model?.UUID;
            return await _questionnaireService.SendAssignmentEmail(model, link, emailAddress);
        }

        /// <summary>
        /// Returns a questionnaire's stored sections parsed from JSON; an unknown or inactive id
        /// yields an empty list rather than 404.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpGet]
        [Route("/api/questionnaires/getsections/{intID}")]
        public async Task<ActionResult<List<QuestionnaireSectionResponseModel>>> GetSections(int intID)
        {
            var questionnaire = await _atlasDataRepository.Read<Questionnaires>()
                .Where(x => x.Active)
                .Where(d => d.Id == intID)
                .FirstOrDefaultAsync();
            if (questionnaire == null)
            {
                return new List<QuestionnaireSectionResponseModel>();
            }
            var sections = JsonConvert.DeserializeObject<List<QuestionnaireSectionResponseModel>>(questionnaire.Sections);
            return Ok(sections);
        }

        /// <summary>
        /// Appends one section number to the posted list and stores the result, so [1, 2, 3]
        /// becomes [1, 2, 3, 4].
        /// </summary>
        [HttpPut]
        [Route("/api/questionnaires/incrementsections")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<ActionResult<List<QuestionnaireSectionResponseModel>>> IncrementSections([FromBody] QuestionnaireSectionViewModel model)
        {
            if (model.QuestionnaireId < 1)
            {
                return BadRequest("Invalid questionnaire id");
            }
            // Last would throw on an empty list, so at least one section is required.
            if (model.Sections.Count < 1)
            {
                return BadRequest("Must have at least one section");
            }
            // The new number is one more than the last entry rather than the largest, so the
            // posted order matters.
            model.Sections.Add(model.Sections.Last() + 1);
            var questionnaire = await _atlasDataRepository.Read<Questionnaires>()
                .Where(x => x.Active)
                .Where(d => d.Id == model.QuestionnaireId)
                .FirstOrDefaultAsync();
            if (questionnaire == null)
            {
                return new List<QuestionnaireSectionResponseModel>();
            }
            var updated = questionnaire;
            string serialized = JsonConvert.SerializeObject(model.Sections);
            // The record is written only when the serialized list differs from what is stored;
            // otherwise the loaded entity is used for the reply.
            if (questionnaire.Sections != serialized)
            {
                questionnaire.Sections = serialized;
                updated = await _atlasDataRepository.AddOrUpdate<Questionnaires>(questionnaire);
            }
            // The reply is parsed from whichever Sections string is current, whether it was just
            // saved or left unchanged.
            var sections = JsonConvert.DeserializeObject<List<QuestionnaireSectionResponseModel>>(updated.Sections);
            return Ok(sections);
        }

        /// <summary>
        /// Removes the last section of a questionnaire. It refuses when that section is the only
        /// one, is not the last, or still holds questions.
        /// </summary>
        [HttpPut]
        [Route("/api/questionnaires/removesection")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<ActionResult<List<QuestionnaireSectionResponseModel>>> RemoveSection([FromBody] QuestionnaireSectionViewModel model)
        {
            if (model.QuestionnaireId < 1)
            {
                return BadRequest("Invalid questionnaire ID");
            }
            if (model.Sections.Count <= 1)
            {
                return BadRequest("Questionnaire must have at least one section");
            }
            // Section numbers are expected to run from 1 up to the list's length, so only a number
            // at least equal to the count passes. With [1, 2, 3], Section 3 passes and Section 2
            // is refused.
            if (model.Sections.Count > model.Section)
            {
                return BadRequest("Only the last section can be deleted");
            }
            // Questions still assigned to that section block removal; this query runs
            // synchronously through ToList.
            var questions = _atlasDataRepository.Read<Question>()
                .Where(q => q.ParentQuestionnaireId == model.QuestionnaireId && q.Section == model.Section)
                .ToList();
            if (questions.Any())
            {
                return BadRequest("Cannot remove section with questions in it");
            }
            try
            {
                model.Sections.Remove(model.Section);
            }
            catch (Exception ex)
            {
                return BadRequest("Invalid section id. Error: " + ex.Message);
            }
            // The questionnaire is loaded only after the posted list has been changed in memory,
            // and an unknown or inactive id yields an empty list.
            var questionnaire = await _atlasDataRepository.Read<Questionnaires>()
                .Where(x => x.Active)
                .Where(d => d.Id == model.QuestionnaireId)
                .FirstOrDefaultAsync();
            if (questionnaire == null)
            {
                return new List<QuestionnaireSectionResponseModel>();
            }
            var updated = questionnaire;
            string serialized = JsonConvert.SerializeObject(model.Sections);
            if (questionnaire.Sections != serialized)
            {
                questionnaire.Sections = serialized;
                updated = await _atlasDataRepository.AddOrUpdate<Questionnaires>(questionnaire);
            }
            var sections = JsonConvert.DeserializeObject<List<QuestionnaireSectionResponseModel>>(updated.Sections);
            return Ok(sections);
        }

        /// <summary>
        /// Returns a questionnaire as a file built by the export service, which is resolved from
        /// the request's services. The return type is object so the action can hand back either the
        /// file result or a 400 with the reason.
        /// </summary>
        [HttpGet]
        [Route("/api/questionnaires/exportQuestionnaire/{questionnaireId}")]
        public async Task<object> ExportQuestionnaire([FromServices] IQuestionnaireExportService questionnaireExportService, int questionnaireId, CancellationToken cancellationToken = default)
        {
            FileStreamResult result;
            try
            {
                // Every export passes the same metadata with FileName "EditExcel" and forwards the
                // request's cancellation token.
                result = await questionnaireExportService.ExportQuestionnaire(questionnaireId, new QuestionnaireExportService.FileMetaData { FileName = "EditExcel" }, cancellationToken);
            }
            catch (Exception ex)
            {
                return BadRequest("Unable to export questionnaire ID " + questionnaireId.ToString() + ". Reason: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Exports an example questionnaire file that is not tied to any stored record.
        /// </summary>
        [HttpGet]
        [Route("/api/questionnaires/exportQuestionnaireExample")]
        public async Task<object> ExportQuestionnaireExample([FromServices] IQuestionnaireExportService questionnaireExportService, CancellationToken cancellationToken = default)
        {
            FileStreamResult result;
            try
            {
                result = await questionnaireExportService.ExportQuestionnaireExample(new QuestionnaireExportService.FileMetaData { FileName = "EditExcel" }, cancellationToken);
            }
            catch (Exception ex)
            {
                return BadRequest("Unable to export questionnaire example. Reason: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Exports the responses for the posted ids in one file. A missing id list gives 400, while
        /// an empty list is passed on to the service.
        /// </summary>
        [HttpPost]
        [Route("/api/questionnaires/exportSelectedResponses")]
        public async Task<object> ExportSelectedResponses([FromServices] IQuestionnaireExportService questionnaireExportService, [FromBody] QuestionnaireInstanceExportViewModel model, CancellationToken cancellationToken = default)
        {
            if (model.QuestionnaireIds == null)
            {
                return BadRequest("Unable to export questionnaire responses: No questionnaire response IDs.");
            }
            FileStreamResult result;
            try
            {
                result = await questionnaireExportService.ExportSelectedResponses(model.QuestionnaireIds, new QuestionnaireExportService.FileMetaData { FileName = "EditExcel" }, cancellationToken);
            }
            catch (Exception ex)
            {
                return BadRequest("Unable to export questionnaire responses: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Exports every response of one questionnaire; ids below 1 are rejected before the service
        /// runs.
        /// </summary>
        [HttpGet]
        [Route("/api/questionnaires/exportAllResponses/{questionnaireId}")]
        public async Task<object> ExportAllResponses([FromServices] IQuestionnaireExportService questionnaireExportService, int questionnaireId, CancellationToken cancellationToken = default)
        {
            if (questionnaireId < 1)
            {
                return BadRequest("Unable to export questionnaire responses: No questionnaire response IDs.");
            }
            FileStreamResult result;
            try
            {
                result = await questionnaireExportService.ExportAllResponses(questionnaireId, new QuestionnaireExportService.FileMetaData { FileName = "EditExcel" }, cancellationToken);
            }
            catch (Exception ex)
            {
                return BadRequest("Unable to export questionnaire responses: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Builds a list row for Filter. The owner's display name is "LastName, FirstName", so
        /// LastName X and FirstName Y give "X, Y", which needs Owner to be loaded. IsScheduled is
        /// true when any instance of the questionnaire has a due date, found by a separate query
        /// for each row.
        /// </summary>
        private QuestionnaireViewModel MapToViewModel(Questionnaires questionnaire)
        {
            return new QuestionnaireViewModel
            {
                Id = questionnaire.Id,
                Title = questionnaire.Title,
                Owner = string.Concat(questionnaire.Owner.LastName, ", ", questionnaire.Owner.FirstName),
                OwnerId = questionnaire.OwnerId,
                Active = questionnaire.Active,
                DateCreated = questionnaire.DateCreated,
                IsScheduled = _atlasDataRepository.Read<QuestionnaireInstances>()
                    .Where(qi => qi.ParentQuestionnaireId == questionnaire.Id)
                    .Any(qi => qi.DueDate != null),
                LoginRequired = questionnaire.LoginRequired,
                AllowPublicUrl = questionnaire.AllowPublicUrl,
                EnableScoring = questionnaire.EnableScoring
            };
        }

        /// <summary>
        /// Converts a stored recurring assignment into its response model and adds the next send
        /// date.
        /// </summary>
        private static QuestionnaireRecurringAssignmentResponseModel MapRecurringAssignment(QuestionnaireRecurringAssignment assignment)
        {
            var response = new QuestionnaireRecurringAssignmentResponseModel
            {
                Id = assignment.Id,
                Email = assignment.Email,
                StartDate = assignment.StartDate,
                Recurrence = assignment.Recurrence,
                QuestionnaireId = assignment.QuestionnaireId,
                LastSent = assignment.LastSent
            };
            // NextSend is one interval after StartDate, whatever LastSent holds: Weekly adds 7
            // days, Monthly 1 month, Quarterly 3 months and Annually 1 year. AddMonths keeps the
            // day but clamps to the end of a shorter month, so a Monthly start on the 31st gives
            // the last day of a next month with fewer days. Any other recurrence gives null.
            response.NextSend = assignment.Recurrence switch
            {
                QuestionnaireRecurringAssignmentTypes.Weekly => assignment.StartDate.AddDays(7),
                QuestionnaireRecurringAssignmentTypes.Monthly => assignment.StartDate.AddMonths(1),
                QuestionnaireRecurringAssignmentTypes.Quarterly => assignment.StartDate.AddMonths(3),
                QuestionnaireRecurringAssignmentTypes.Annually => assignment.StartDate.AddYears(1),
                _ => null
            };
            return response;
        }
    }
}
