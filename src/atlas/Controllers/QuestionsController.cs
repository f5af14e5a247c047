/*
 * Exposes authorized HTTP endpoints to list, fetch, create, update and delete questionnaire
 * questions and to reorder them within their sections. Reads and writes go through the data
 * repository, and the questionnaire service turns Question entities into QuestionViewModel
 * results. Create and Update validate input first, then save the question, and only then write its
 * questionControl rows, because those rows need the saved question's Id. The reordering endpoints
 * keep a per-section SectionIndex sequence by shifting or swapping neighbours. Clients are
 * expected to call them in pairs around a move, insert or cancel.
 */
using Asp.Versioning;
using atlas.Helpers;
using Atlas.Models;
using atlas.Models;
using Atlas.RepositoryContracts;
using atlas.Services;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.Text;
using System.Text.RegularExpressions;
using atlas.ViewModels;

namespace Atlas.Controllers;

[Authorize]
[Route("/api/questions")]
public class QuestionsController : Controller
{
    /// <summary>
    /// Source of every query and save; each write goes through AddOrUpdate or Delete.
    /// </summary>
    private readonly IAtlasDataRepository _atlasDataRepository;
    private readonly IUserService _userSvc;
    /// <summary>
    /// Converts Question entities into the view models returned by the read and write endpoints.
    /// </summary>
    private readonly QuestionnaireService _questionnaireService;
    public QuestionsController(IAtlasDataRepository atlasDataRepository, IUserService userSvc, QuestionnaireService questionnaireService)
    {
        this._atlasDataRepository = atlasDataRepository;
        this._userSvc = userSvc;
        this._questionnaireService = questionnaireService;
    }

    [HttpGet("/api/questions/getAllByParent")]
    public async Task<ActionResult<IEnumerable<QuestionViewModel>>> GetAllByParent([FromQuery] int parentId)
    {
        // Controls are eager-loaded so the mapped view models carry each question's linked
        // controls.
        var questionsList = await _atlasDataRepository
            .Read<Question>()
            .Where(x => x.ParentQuestionnaireId == parentId)
            .Include(x => x.Controls)
            .ToListAsync();

        // Mapping runs one question at a time in memory, and the sorting by SectionIndex happens
        // after mapping rather than in the query.
        var list = new List<QuestionViewModel>();
        foreach (var item in questionsList)
        {
            var vm = _questionnaireService.MapFromQuestion(item);
            list.Add(vm);
        }

        return Ok(list.OrderBy(x => x.SectionIndex));
    }

    [HttpGet("/api/questions/find/{id}")]
    public async Task<ActionResult<QuestionViewModel>> Find(int id)
    {
        // Controls are not included here, so only the question's own columns are loaded before
        // mapping.
        var question = await _atlasDataRepository
            .Read<Question>()
            .Where(q => q.Id == id)
            .FirstOrDefaultAsync();

        // convert from Question to QuestionViewModel
        QuestionViewModel vm = _questionnaireService.MapFromQuestion(question);

        return Ok(vm);
    }

    [HttpPost("/api/questions/create")]
    public async Task<ActionResult<QuestionViewModel>> Create([FromBody] QuestionParseModel question)
    {
        // Attribute-based model validation runs before the rule checks in ValidateForCreate, which
        // also query the database.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // Validate the user input
        var errors = ValidateForCreate(question);
        // Validation messages are joined with no separator, so any non-empty string means at least
        // one rule failed.
        if (!string.IsNullOrEmpty(errors))
        {
            return BadRequest(errors);
        }

        // Get the current user ID
        string userId = await _userSvc.GetUserIdByUserName(User.Identity?.Name, HttpContext.RequestAborted);
        // The new question and every control created below take the tenant of the calling user,
        // not one supplied in the request.
        tenants tenant = await _userSvc.GetTenantDetailsByUserName(User.Identity?.Name, HttpContext.RequestAborted);

        // StaticAnswerOptions is stored as a JSON string, or null when none are sent. Name and
        // Label start empty, and new questions are not public.
        var q = new Question
        {
            UUID = Guid.NewGuid().ToString(),
            CreatedById = userId,
            DateCreated = DateTime.UtcNow,
            LastUpdatedById = null, // Set reference to null
            IsPublic = false,
            ParentQuestionnaireId = question.ParentQuestionnaireId,
            Name = string.Empty,
            Label = string.Empty,
            Prompt = question.Prompt,
            TenantsId = tenant.Id,
            DateLastUpdated = null, // Set reference to null
            ControlNumber = question.ControlNumber,
            QuestionType = question.QuestionType,
            Section = question.Section,
            StaticAnswerOptions = question.StaticAnswerOptions != null ? JsonConvert.SerializeObject(question.StaticAnswerOptions) : null,
            Required = question.Required,
            AskQuestion = question.AskQuestion,
            UploadEnabled = question.UploadEnabled,
            QUID = question.QUID,
            SectionIndex = question.SectionIndex,
            MaxScore = question.MaxScore,
            ResponseScore = question.ResponseScore
        };

        // The question must be saved first so q1.Id exists and can be written into each control's
        // QuestionId.
        Question q1 = await _atlasDataRepository.AddOrUpdate(q);

        // Create and save our associated questionControl reference items
        if (question.Controls == null)
        {
            // With no controls in the request, the saved question is returned without writing any
            // control rows.
            return Ok(_questionnaireService.MapFromQuestion(q1));
        }

        List<questionControl> controlsList = new List<questionControl>();

        // Each incoming control is copied into a fresh entity with a new UUID and audit fields.
        // Only Family, ControlId, Title and SecurityControlId come from the request.
        foreach (questionControl? control in question.Controls)
        {
            var c = new questionControl
            {
                Family = control.Family,
                ControlId = control.ControlId,
                Title = control.Title,
                SecurityControlId = control.SecurityControlId,
                QuestionId = q1.Id,
                CreatedById = userId,
                DateCreated = DateTime.UtcNow,
                LastUpdatedById = null, // Set reference to null
                IsPublic = true,
                UUID = Guid.NewGuid().ToString(),
                TenantsId = tenant.Id
            };

            controlsList.Add(c);
        }

        // All controls are saved in one batch after the loop.
        await _atlasDataRepository.AddOrUpdate<questionControl>(controlsList);

        // convert from Question to QuestionViewModel
        QuestionViewModel vm = _questionnaireService.MapFromQuestion(q1);

        return Ok(vm);
    }

    [HttpPut("/api/questions/update")]
    public async Task<ActionResult<QuestionViewModel>> Update([FromBody] QuestionParseModel question)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // Rejects a missing or negative Id before any database work; ValidateForUpdate checks the
        // same rule again.
        if (question.Id <= 0) 
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }

        var errors = ValidateForUpdate(question);
        if (!string.IsNullOrEmpty(errors))
        {
            //Bad Request
            return BadRequest(errors);
        }

        string userId = await _userSvc.GetUserIdByUserName(User.Identity?.Name, HttpContext.RequestAborted);
        // The existing row is loaded and changed field by field, so CreatedById, DateCreated, UUID
        // and TenantsId keep their stored values.
        var q = await _atlasDataRepository.Read<Question>().Where(q => q.Id == question.Id).FirstOrDefaultAsync();
        if (q == null)
        {
            return NotFound();
        }

        q.Prompt = question.Prompt;
        q.ControlNumber = question.ControlNumber;
        q.LastUpdatedById = userId;
        q.DateLastUpdated = DateTime.UtcNow;
        q.QuestionType = question.QuestionType;
        q.Section = question.Section;
        q.StaticAnswerOptions = question.StaticAnswerOptions != null ? JsonConvert.SerializeObject(question.StaticAnswerOptions) : null;
        q.Required = question.Required;
        q.AskQuestion = question.AskQuestion;
        q.UploadEnabled = question.UploadEnabled;
        q.QUID = question.QUID;
        q.SectionIndex = question.SectionIndex;
        q.MaxScore = question.MaxScore;
        q.ResponseScore = question.ResponseScore;

        // The reassigned q is used after this point, so the control rows below point at the saved
        // entity's Id.
        q = await _atlasDataRepository.AddOrUpdate(q);

        // delete our existing controls for this question
        var controlsList = await _atlasDataRepository
            .Read<questionControl>()
            .Where(c => c.QuestionId == q.Id)
            .ToListAsync();

        // Controls are replaced, not merged: every existing row for the question is deleted before
        // the request's list is written. Sending no controls therefore leaves the question with
        // none.
        if (controlsList.Count != 0)
        {
            await _atlasDataRepository.Delete<questionControl>(controlsList);
        }

        //// now create and save our associated questionControl
        if (question.Controls == null)
        {
            return Ok(_questionnaireService.MapFromQuestion(q));
        }

        // add our updated list of controls
        List<questionControl> controles = new List<questionControl>();

        foreach (questionControl? control in question.Controls)
        {
            // Recreated controls get new UUIDs and creation dates, and take the tenant stored on
            // the question rather than the caller's tenant.
            var c = new questionControl
            {
                Family = control.Family,
                ControlId = control.ControlId,
                Title = control.Title,
                SecurityControlId = control.SecurityControlId,
                QuestionId = q.Id,
                CreatedById = userId,
                DateCreated = DateTime.UtcNow,
                LastUpdatedById = null, // Set reference to null
                IsPublic = true,
                UUID = Guid.NewGuid().ToString(),
                TenantsId = q.TenantsId
            };

            controles.Add(c);
        }

        await _atlasDataRepository.AddOrUpdate<questionControl>(controles);

        // convert from Question to QuestionViewModel
        QuestionViewModel vm = _questionnaireService.MapFromQuestion(q);

        return Ok(vm);
    }

    [HttpDelete("/api/questions/delete/{id}")]
    public async Task<ActionResult> Delete(int id)
    {
        // Only zero is rejected up front; any other id that matches no question returns NotFound.
        if (id == 0)
        {
            return BadRequest("ID is required");
        }

        // get the question
        var questionToDelete = await _atlasDataRepository
            .Read<Question>()
            .Where(q => q.Id == id)
            .FirstOrDefaultAsync();

        if (questionToDelete == null)
        {
            return NotFound();
        }

        // delete the questions controls first
        var controlsList = await _atlasDataRepository
            .Read<questionControl>()
            .Where(c => c.QuestionId == questionToDelete.Id)
            .ToListAsync();

        // Controls are removed before the question so no control row is left pointing at a deleted
        // question id.
        await _atlasDataRepository.Delete<questionControl>(controlsList);

        // now delete the question itself
        await _atlasDataRepository.Delete(questionToDelete);

        return Ok();
    }

    [HttpPost("/api/questions/getNewSectionIndex/")]
    public async Task<ActionResult<int>> GetNewSectionIndex([FromBody] QuestionIndexModel model)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // Validate the user input
        if (model?.ParentQuestionnaireId == 0)
        {
            return BadRequest("Questionnaire ID is required");
        }

        // The question being edited (model.Id) is left out so it is not counted in its own
        // section.
        var list = await _atlasDataRepository
            .Read<Question>()
            .Where(x => x.ParentQuestionnaireId == model.ParentQuestionnaireId && x.Id != model.Id)
            .OrderBy(x => x.SectionIndex)
            .ToListAsync();

        // Returns the next free slot: if three other questions share model.Section, the result is
        // 4. The ordering in the query does not affect this count.
        int count = list.Count(x => x.Section == model?.Section) + 1;

        return Ok(count);
    }

    [HttpPut("/api/questions/updateOriginSection/")]
    public async Task<ActionResult<List<QuestionViewModel>>> UpdateOriginSection([FromBody] QuestionViewModel model)
    {
        // Validate the user input
        if (model.ParentQuestionnaireId == 0)
        {
            return BadRequest("Questionnaire ID is required");
        }

        // Questions are loaded with a synchronous ToList and changed in memory, then each shifted
        // question is saved one at a time.
        var questions = _atlasDataRepository
        .Read<Question>()
        .Where(x => x.ParentQuestionnaireId == model.ParentQuestionnaireId)
        .ToList();

        // Closes the gap left in a section: with SectionIndex 3 given, questions at 3, 4 and 5 in
        // that section become 2, 3 and 4. Questions in other sections are untouched.
        foreach (var q in questions.Where(x => x.SectionIndex >= model.SectionIndex && x.Section == model.Section))
        {
            q.SectionIndex--;
            await _atlasDataRepository.AddOrUpdate(q);
        }

        // All questions of the questionnaire are returned, including the unshifted ones, as view
        // models sorted by SectionIndex.
        var qList = questions.Select(question => _questionnaireService.MapFromQuestion(question)).ToList();

        return Ok(qList.OrderBy(x => x.SectionIndex));
    }

    [HttpPut("/api/questions/sectionUpdateFromInsert/")]
    public async Task<ActionResult<List<Question>>> SectionUpdateFromInsert([FromBody] QuestionViewModel model)
    {
        // Validate the user input
        if (model.ParentQuestionnaireId == 0)
        {
            return BadRequest("Questionnaire ID is required");
        }

        var questions = _atlasDataRepository
        .Read<Question>()
       .Where(x => x.ParentQuestionnaireId == model.ParentQuestionnaireId)
       .ToList();

        // Opens a gap for an inserted question: with SectionIndex 2 given, questions at 2, 3 and 4
        // in the section become 3, 4 and 5, which frees slot 2.
        foreach (var q in questions.Where(x => x.SectionIndex >= model.SectionIndex && x.Section == model.Section))
        {
            q.SectionIndex++;
            await _atlasDataRepository.AddOrUpdate(q);
        }

        // Unlike UpdateOriginSection, this returns the raw Question entities rather than view
        // models.
        return Ok(questions.OrderBy(x => x.SectionIndex));
    }

    [HttpPut("/api/questions/sectionUpdateFromCancel/")]
    public async Task<ActionResult<List<Question>>> SectionUpdateFromCancel([FromBody] QuestionViewModel model)
    {
        // Validate the user input
        if (model.ParentQuestionnaireId == 0)
        {
            return BadRequest("Questionnaire ID is required");
        }

        var questions = _atlasDataRepository
        .Read<Question>()
           .Where(x => x.ParentQuestionnaireId == model.ParentQuestionnaireId)
           .OrderBy(x => x.SectionIndex)
           .ToList();

        // Undoes the shift from SectionUpdateFromInsert: with SectionIndex 2 given, questions at
        // 2, 3 and 4 in the section go back to 1, 2 and 3.
        foreach (var q in questions.Where(x => x.SectionIndex >= model.SectionIndex && x.Section == model.Section))
        {
            q.SectionIndex--;
            await _atlasDataRepository.AddOrUpdate(q);
        }

        return Ok(questions.OrderBy(x => x.SectionIndex));
    }

    [HttpPut("/api/questions/indexUp/")]
    public async Task<ActionResult<List<Question>>> IndexUp([FromBody] QuestionIndexModel model)
    {
        // Validate the user input
        if (model.ParentQuestionnaireId == 0)
        {
            return BadRequest("Questionnaire ID is required");
        }

        // Index 1 is treated as the top of a section, so section indices are expected to start at
        // 1.
        if (model.SectionIndex == 1)
        {
            return BadRequest("Question is already at the top of the section");
        }

        // Only questions in the same questionnaire and section take part in the swap.
        var list = _atlasDataRepository
            .Read<Question>()
            .Where(x => x.ParentQuestionnaireId == model.ParentQuestionnaireId)
            .Where(x => x.Section == model.Section)
            .OrderBy(x => x.SectionIndex)
            .ToList();

        // SingleOrDefault throws if more than one question matches, so each index within a section
        // must be unique for the swap to work.
        var q1 = list.SingleOrDefault(x => x.Id == model.Id);
        // Finds the neighbour just above: if the moving question sits at 4, q2 is the one at 3.
        var q2 = list.SingleOrDefault(x => x.SectionIndex == q1?.SectionIndex - 1);

        if (q1 == null || q2 == null)
        {
            return BadRequest("Question not found");
        }

        // Swaps the two positions, so 4 and 3 become 3 and 4. Both rows are saved separately.
        q1.SectionIndex--;
        q2.SectionIndex++;
        await _atlasDataRepository.AddOrUpdate(q1);
        await _atlasDataRepository.AddOrUpdate(q2);

        // Reloads the whole questionnaire, across all sections, so the caller sees the swapped
        // order.
        var retList = _atlasDataRepository
            .Read<Question>()
            .Where(x => x.ParentQuestionnaireId == model.ParentQuestionnaireId)
            .ToList();

        // return list sorted by INDEX
        return Ok(retList.OrderBy(x => x.SectionIndex));
    }

    [HttpPut("/api/questions/indexDown/")]
    public async Task<ActionResult<List<Question>>> IndexDown([FromBody] QuestionIndexModel model)
    {
        // Validate the user input
        if (model.ParentQuestionnaireId == 0)
        {
            return BadRequest("Questionnaire ID is required");
        }

        var list = await _atlasDataRepository
            .Read<Question>()
            .Where(x => x.ParentQuestionnaireId == model.ParentQuestionnaireId)
            .Where(x => x.Section == model.Section)
            .OrderBy(x => x.SectionIndex)
            .ToListAsync();

        // Assumes indices run 1..n with no gaps: in a section of 4 questions, SectionIndex 4 is
        // the bottom and is rejected.
        if (list.Count == model.SectionIndex)
        {
            return BadRequest("Question is already at the bottom of the section");
        }

        // Find returns the first match, and q2 is the neighbour one index lower in the list, for
        // example 3 above q1 at 2.
        var q1 = list.Find(x => x.Id == model.Id);
        var q2 = list.Find(x => x.SectionIndex == q1?.SectionIndex + 1);

        if (q1 == null || q2 == null)
        {
            return BadRequest("Question not found");
        }

        // Mirror of IndexUp: 2 and 3 become 3 and 2.
        q1.SectionIndex++;
        q2.SectionIndex--;
        await _atlasDataRepository.AddOrUpdate(q1);
        await _atlasDataRepository.AddOrUpdate(q2);

        // Unlike IndexUp, the sorting here happens in the database query.
        var retList = await _atlasDataRepository
            .Read<Question>()
            .Where(x => x.ParentQuestionnaireId == model.ParentQuestionnaireId)
            .OrderBy(x => x.SectionIndex)
            .ToListAsync();

        // return updated list
        return Ok(retList);
    }

    // Helper methods
    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string ValidateForCreate(QuestionParseModel model)
    {
        // Collects every failed rule rather than stopping at the first. An empty result means the
        // model passed.
        var sb = new StringBuilder();

        sb.Append(BasicValidation(model));

        var quidErrors = ValidateQuidForCreate(model);
        if (!string.IsNullOrEmpty(quidErrors))
        {
            sb.Append(quidErrors);
        }

        var saoErrors = ValidateSao(model);

        if (!string.IsNullOrEmpty(saoErrors))
        {
            sb.Append(saoErrors);
        }

        return sb.ToString();
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string ValidateForUpdate(QuestionParseModel model)
    {
        var sb = new StringBuilder();

        sb.Append(BasicValidation(model));

        // The Id check is repeated here so this method can also be called on its own without the
        // controller's earlier check.
        if (model.Id < 1)
        {
            sb.Append("Question ID must be specified");
        }

        var quidErrors = ValidateQuidForUpdate(model);

        if (!string.IsNullOrEmpty(quidErrors))
        {
            sb.Append(quidErrors);
        }

        var saoErrors = ValidateSao(model);

        if (!string.IsNullOrEmpty(saoErrors))
        {
            sb.Append(saoErrors);
        }

        return sb.ToString();
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string BasicValidation(QuestionParseModel model)
    {
        var sb = new StringBuilder();
        if (string.IsNullOrEmpty(model.Prompt))
        {
            sb.Append("Question prompt cannot be empty");
        }

        // Instructional questions only show text, so marking one as required is rejected.
        if (model.QuestionType == QuestionnaireQuestionTypes.Instructional && model.Required)
        {
            sb.Append("Instructional questions cannot be required");
        }
        if (model.ParentQuestionnaireId < 1)
        {
            sb.Append("Parent questionnaire ID must be specified");
        }

        // Validate type of input
        var timeout = TimeSpan.FromSeconds(5);
        // Matches any whitespace or one of the listed symbols anywhere in QUID. If matching takes
        // longer than five seconds, a RegexMatchTimeoutException is thrown.
        var regex = new Regex("[\\s@#!$%^&*()?,<>]", RegexOptions.None, timeout);

        if (regex.IsMatch(model.QUID))
        {
            sb.Append("Unique Identifier cannot contain special characters (@#!$%^&*()?,<>).");
        }

        return sb.ToString();
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string ValidateQuidForCreate(QuestionParseModel model)
    {
        var sb = new StringBuilder();
        // Loads all sibling questions of the same questionnaire into memory so the duplicate check
        // runs there.
        var list = _atlasDataRepository
            .Read<Question>()
            .Where(q => q.ParentQuestionnaireId == model.ParentQuestionnaireId)
            .ToList();

        // Existing questions with an empty QUID are skipped, so a blank QUID never conflicts with
        // another one.
        var duplicate = list
            .Where(q => q.QUID != "")
            .FirstOrDefault(q => q.QUID == model.QUID);

        if (duplicate != null || list.Count != list.Distinct().Count())
        {
            // The message includes the clashing QUID when a duplicate was found by value.
            sb.Append($"Duplicate unique identifiers are not allowed. {duplicate?.QUID}");
        }

        return sb.ToString();
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string ValidateQuidForUpdate(QuestionParseModel model)
    {
        var sb = new StringBuilder();
        var list = _atlasDataRepository
            .Read<Question>()
            .Where(q => q.ParentQuestionnaireId == model.ParentQuestionnaireId)
            .ToList();

        // The question being updated is left out, so saving it with its own unchanged QUID is not
        // a duplicate.
        var duplicate = list.Where(q => q.Id != model.Id && q.QUID != "")
                      .FirstOrDefault(q => q.QUID == model.QUID)?.QUID;

        if (duplicate != null)
        {
            sb.Append($"Duplicate unique identifiers are not allowed. {duplicate}");
        }

        return sb.ToString();
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string ValidateSao(QuestionParseModel model)
    {
        // Only multiple choice, multi-select and dropdown questions take static answer options.
        // Every other type passes this check at once.
        var containsSao = model.QuestionType switch
        {
            QuestionnaireQuestionTypes.MultipleChoice or QuestionnaireQuestionTypes.MultiSelect or QuestionnaireQuestionTypes.Dropdown => true,
            _ => false
        };

        if (!containsSao)
        {
            return string.Empty;
        }

        // Checks run in order and only the first failure is returned: an empty list, then commas,
        // then blank options.
        if (!model.StaticAnswerOptions.Any())
        {
            return "You must enter at least one answer option";
        }

        // Commas are rejected in answer option text, for example "Yes, always".
        if (model.StaticAnswerOptions.Exists(sao => sao.AnswerOption.Contains(',')))
        {
            return "Answer options cannot contain commas";
        }

        return model.StaticAnswerOptions.Exists(x => string.IsNullOrEmpty(x.AnswerOption)) ? "Options cannot be empty" : string.Empty;
    }
}
