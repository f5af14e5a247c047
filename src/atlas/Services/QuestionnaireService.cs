/*
 * Turns uploaded CSV files into stored questionnaires and bulk assignments, copies a
 * questionnaire's questions into per-assignee instances, and emails assignees their link and
 * access code. ParseUploadedQuestionnaire saves a questionnaire through CreateQuestionnaire, then
 * saves one Question per CSV row, filling each row with ParseQuestionType,
 * ParseStaticAnswerOptions and GenerateQuid. ParseBulkEmailAssignment creates a questionnaire and
 * then, for each CSV row, finds or creates a user and calls SelfAssignQuestionnaire. That method
 * copies owner and tenant from the questionnaire into the model, and
 * CreateQuestionnaireInstancesFromQuestionnairesV2 then builds and saves the instances, which
 * SendAssignmentEmail mails. Each SelfAssignQuestionnaire overload has a matching instance builder
 * for its own model type, and both builders write instances through the shared ATLASDbContext.
 */
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Services;
using atlas.Helpers;
using Atlas.Models;
using Atlas.RepositoryContracts;
using atlas.Models;
using Atlas.ServiceContracts;

using Atlas.ResponseModels;

using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;

using Newtonsoft.Json;
using OneOf;

using System.Security.Cryptography;
using System.Text;
using atlas.ViewModels;

namespace atlas.Services;

public partial class QuestionnaireService
{
    /// <summary>
    /// Repository behind the AddOrUpdate saves in the CSV import and questionnaire creation, and
    /// behind the reads in the first SelfAssignQuestionnaire overload and the V2 instance builder.
    /// </summary>
    private readonly IAtlasDataRepository _atlasDataRepository;
    private readonly IEmailService _emailService;
    private readonly IUserService _userService;
    /// <summary>
    /// Context used directly for questionnaire lookups, for instance inserts followed by
    /// SaveChangesAsync, and for the parent-questionnaire lookup when an email is composed.
    /// </summary>
    private readonly ATLASDbContext _atlasDbContext;
    /// <summary>
    /// Read once from the accessor when the service is constructed, so it holds the request context
    /// that existed at that moment.
    /// </summary>
    private readonly RequestContext _requestContext;
    /// <summary>
    /// Identity manager, used only by the bulk assignment to create accounts for emails that match
    /// no existing user.
    /// </summary>
    private readonly UserManager<atlasUser> _userManager;
    private const string EmailSentSuccessfullyMessage = "Email sent successfully.";


    public QuestionnaireService(IAtlasDataRepository atlasDataRepository, ATLASDbContext context, IEmailService emailService, IUserService userService, ATLASDbContext atlasDbContext, RequestContextAccessor requestContextAccessor, UserManager<atlasUser> userManager)
    {
        _userManager = userManager;
        _atlasDataRepository = atlasDataRepository;
        _emailService = emailService;
        _userService = userService;
        _atlasDbContext = atlasDbContext;
        _requestContext = requestContextAccessor.RequestContext;
    }

    /// <summary>
    /// Parses Uploaded CSV of Questions and inserts them into the DB
    /// </summary>
    /// <param name="file">File</param>
    /// <param name="tenantId">Tenant Id</param>
    /// <returns>Integer: Return Code</returns>
    public async Task<int> ParseUploadedQuestionnaire(IFormFile file, string? strUserId, int tenantId)
    {
        // Reads the CSV as a header line, an optional instructions line, then one question per
        // line. Each question is saved as soon as it is read, after the questionnaire it points to
        // has already been saved.
        if (file == null)
        {
            // A missing file is rejected before anything is written.
            throw new Exception("File Not Passed");
        }
        int returnCode;
        string fileName = file.FileName;
        // Drops the last four characters, expecting an extension such as ".csv", and turns
        // underscores and hyphens into spaces; for example "Vendor_Risk-Review.csv" becomes
        // "Vendor Risk Review".
        string questionairenName = fileName.Substring(0, fileName.Length - 4)
                                    .Replace("_", " ")
                                    .Replace("-", " ");
        // Position of the question in file order, starting at 0, which becomes its SectionIndex.
        int reindex = 0;
        StreamReader reader = new StreamReader(file.OpenReadStream());
        // The first line is always consumed as the header. Its column names matter only for the
        // Instructions check below, because the fields of each row are read by position.
        var header = reader.ReadLine();
        string[] headerColumns = header.Split(",");
        // If any header column contains "Instructions", ignoring case, the whole second line is
        // taken as the questionnaire description. Otherwise the description is null and the second
        // line is read as a question.
        string instructions = headerColumns.Where(x=>x.Contains("Instructions",StringComparison.OrdinalIgnoreCase)).Any() ? 
            reader.ReadLine() : 
            null;
        // The questionnaire is saved before the loop so that each question can reference it as its
        // parent.
        var newQuestionnaire = await CreateQuestionnaire(questionairenName,instructions,strUserId,tenantId);
        // Reads one data row per pass until ReadLine returns null at the end of the stream.
        while (reader.ReadLine() is { } line)
        {
            //split on commas that appear outside double quotes
            var splitOnComma = line.SplitOutsideQuotes();

            //get the fields

            // 1.	Id
            var controlNumber = (splitOnComma[0]); //Control Number
             
            // 2.	Section
            var sectionStr = splitOnComma.Length > 1 ? (splitOnComma[1]) : ""; 
           
            // 3.	Question
            var question = splitOnComma.Length > 2 ? (splitOnComma[2]) : ""; 
            
            // 4.	Scale
            var scale = splitOnComma.Length > 3 ? (splitOnComma[3]) : ""; 

            // 5.	Type 
            var questionType = (splitOnComma.Length > 4 ? (splitOnComma[4]) : ""); 
            
            // 6.	Section ID
            var sectionId = splitOnComma.Length > 5 ? (splitOnComma[5]) : ""; 
            
            // 7.	is Required
            bool? required = splitOnComma.Length > 6 ? ((splitOnComma[6]).ToLower() == "true") : true; 
            
            // 8. Answer choices (static answer options)
            var staticAnswerOptions = splitOnComma.Length > 7 ? (splitOnComma[7]) : ""; 
             
            // Columns beyond the row's length fall back to an empty string. The required column
            // falls back to true when absent, and any present value other than "true", in any
            // letter case, means not required. Every imported question is put in section 0,
            // whatever the section columns hold.
            var section = 0;
            // An empty or unrecognized type becomes ShortAnswer.
            var questionTypeEnum = ParseQuestionType(questionType);
            // Replaces the raw answer cell with its JSON form; an empty cell stays empty.
            staticAnswerOptions = ParseStaticAnswerOptions(staticAnswerOptions);
            // Each question gets a fresh GUID as UUID here, while the QUID set below is a separate
            // short code.
            var newQuestion = new Question
            {
                UUID = Guid.NewGuid().ToString(),
                Name = question,
                Label = question,
                ParentQuestionnaire = newQuestionnaire,
                QuestionType = questionTypeEnum,
                ControlNumber = controlNumber,
                Section = section,
                SectionIndex = reindex,
                StaticAnswerOptions = staticAnswerOptions,
                Required = required.HasValue && required.GetValueOrDefault(),
                AskQuestion = true
            };
            // Incremented after use, so the first data row gets SectionIndex 0, the second 1, and
            // so on.
            reindex++;
            newQuestion.DateCreated = DateTime.UtcNow;
            newQuestion.CreatedById = strUserId;
            newQuestion.TenantsId = tenantId;
            newQuestion.Active = true;
            newQuestion.IsPublic = true;
            newQuestion.QUID = GenerateQuid();

            // Questions are saved one at a time, so a failure part way through leaves the
            // questionnaire and the earlier questions already saved.
            await _atlasDataRepository.AddOrUpdate(newQuestion);
        }
         // Returns the Id held by the questionnaire object that was created before the loop.
         returnCode = newQuestionnaire.Id;
        return returnCode;
    }

    /// <summary>
    /// Creates a new questionnaire for the bulk run. Then, for each CSV row, it finds or creates a
    /// user, assigns that user an instance of the new questionnaire due in 30 days, and emails the
    /// response link. Rows are handled in order, so a row that throws stops the run after the
    /// earlier rows' users, instances and emails are done.
    /// </summary>
    public async Task ParseBulkEmailAssignment(IFormFile file, int questionnaireId, string originUrl)
    {
        if (file == null)
        {
            throw new Exception("File Not Passed");
        }

        ATLASDbContext dbContext = _atlasDbContext;

        // The source questionnaire supplies only its title and its creator. The creator becomes
        // owner and creator of the new questionnaire and decides its tenant.
        Questionnaires? questionnaire = dbContext.Questionnaires.FirstOrDefault(x => x.Id == questionnaireId);

        if (questionnaire == null)
        {
            throw new Exception("Failed to find Questionnaire ID" + questionnaireId.ToString());
        }

        var createdByUser = await _userService.GetUserById(questionnaire.CreatedById);

        StreamReader reader = new StreamReader(file.OpenReadStream());
        // The header line is read and skipped; fields are taken by position.
        var header = reader.ReadLine();

        // Appending a new GUID gives every run its own title, in the form "<title>- Bulk
        // Assignment (<guid>)".
        var newQuestionnaireName = questionnaire.Title + "- Bulk Assignment (" + Guid.NewGuid() + ")";
        var newQuestionnaire = new Questionnaires
        {
            UUID = Guid.NewGuid().ToString(),
            Title = newQuestionnaireName,
            Description = "Bulk Assigned",
            ActiveStatus = true,
            EnableQuestionAssignment = true,
            OwnerId = createdByUser.Id
        };
        newQuestionnaire.DateCreated = DateTime.UtcNow;
        newQuestionnaire.CreatedById = createdByUser.Id;
        // TenantId is nullable on the user, and .Value throws InvalidOperationException when the
        // creator has no tenant.
        newQuestionnaire.TenantsId = createdByUser.TenantId.Value;
        newQuestionnaire.Active = true;
        newQuestionnaire.IsPublic = true;
        await _atlasDataRepository.AddOrUpdate(newQuestionnaire);
            
        while (reader.ReadLine() is { } line)
        {
            // Plain comma split with no quote handling, unlike the question import, so a value
            // that contains a comma shifts the later columns.
            var split = line.Split(",");

            // At least five columns are required. The organization comes from the fifth column
            // (index 4), and the fourth column is not read.
            if (split.Length < 5)
            {
                throw new Exception($"Invalid CSV Format: required fields are (first name, last name, email address, organization). Got: {line}");
            }
            var firstName = split[0];
            var lastName = split[1];
            var email = split[2];
            var org = split[4];
                
            // An existing account is matched by email and reused as it is, so its stored names and
            // company are not changed from the CSV.
            var user = await _userService.GetUserByEmail(email);
                
            string? assigneeId;

            if (user != null)
            {
                assigneeId = user.Id;
            }
            else
            {
                // A new user is created without a password, in the creator's tenant, with the
                // email as user name. The user is then read back by email to get its Id.
                await _userManager.CreateAsync(new atlasUser
                {
                    UserName = email,
                    Email = email,
                    FirstName = firstName,
                    LastName = lastName,
                    Company = org,
                    TenantId = createdByUser.TenantId
                });

                assigneeId = _userService.GetUserByEmail(email).GetAwaiter().GetResult().Id;
            }
            // Only the new bulk questionnaire is assigned, so SelfAssignQuestionnaire takes its
            // owner and tenant from that questionnaire.
            var questionnairesList = new List<int>();
            questionnairesList.Add(newQuestionnaire.Id);
            var model = new QuestionnaireInstanceModel
            {
                AssigneeId = assigneeId,
                Sections = null,
                DueDate = DateTime.UtcNow.AddDays(30),
                EmailAddress = email,
                QuestionnaireIds = questionnairesList
            };

            // First() throws if no instance came back, which happens when the instance builder's
            // creator or tenant guard skips creation.
            var CreatedInstances = await SelfAssignQuestionnaire(model);
            // The link is the origin, followed by "/questionnaires/response/", followed by the
            // instance UUID.
            var link = originUrl + "/questionnaires/response/" + CreatedInstances.First().UUID;
               
            var instance = CreatedInstances.First();
                
            // The email goes to the address from the CSV, which is also the instance model's
            // EmailAddress.
            await SendAssignmentEmail(instance, link, email);
        }
    }

    /// <summary>
    /// Parses the question Type string into the enum QuestionnaireQuestionTypes
    /// </summary>
    /// <param name="questionType"></param>
    /// <returns></returns>
    private static QuestionnaireQuestionTypes ParseQuestionType(string questionType)
    {
        // Matching ignores case and accepts both spaced and joined spellings, so "Multiple Choice"
        // and "multiplechoice" both give MultipleChoice. "date" and "email" have only one spelling
        // each. Anything unlisted, including an empty string, becomes ShortAnswer, and the import
        // never passes null because missing columns become "".
        return questionType.ToLower() switch
        {
            "instructional" => QuestionnaireQuestionTypes.Instructional,
            "short answer" => QuestionnaireQuestionTypes.ShortAnswer,
            "shortanswer" => QuestionnaireQuestionTypes.ShortAnswer,
            "long answer" => QuestionnaireQuestionTypes.LongAnswer,
            "longanswer" => QuestionnaireQuestionTypes.LongAnswer,
            "multiple choice" => QuestionnaireQuestionTypes.MultipleChoice,
            "multiplechoice" => QuestionnaireQuestionTypes.MultipleChoice,
            "checkbox" => QuestionnaireQuestionTypes.CheckBox,
            "checkboxes" => QuestionnaireQuestionTypes.CheckBox,
            "dropdown" => QuestionnaireQuestionTypes.DropDown,
            "drop down" => QuestionnaireQuestionTypes.DropDown,
            "digital signature" => QuestionnaireQuestionTypes.DigitalSignature,
            "digitalsignature" => QuestionnaireQuestionTypes.DigitalSignature,
            "date" => QuestionnaireQuestionTypes.DateAnswer,
            "phone number" => QuestionnaireQuestionTypes.PhoneNumber,
            "phonenumber" => QuestionnaireQuestionTypes.PhoneNumber,
            "file access" => QuestionnaireQuestionTypes.FileAccess,
            "fileaccess" => QuestionnaireQuestionTypes.FileAccess,
            "email" => QuestionnaireQuestionTypes.Email,
            _ => QuestionnaireQuestionTypes.ShortAnswer
        };
    }

    /// <summary>
    /// Generates a random QUID
    /// </summary>
    /// <returns></returns>
    private static string GenerateQuid()
    {
        // Builds a seven-character code from 26 capital letters and 10 digits. That is 36 choices
        // per character, for 36^7 = 78,364,164,096 possible codes.
        var random = new Random();
        var result = new char[7];

        for (var i = 0; i < 7; i++)
        {
            result[i] = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789"[random.Next("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".Length)];
        }

        return new string(result);
    }

    /// <summary>
    /// Turns an answer-choices cell into a JSON array of QuestionStaticAnswer; null or empty input
    /// is returned unchanged.
    /// </summary>
    private static string ParseStaticAnswerOptions(string sao)
    {
        if (string.IsNullOrEmpty(sao))
        {
            return sao;
        }

        var arr = new List<QuestionStaticAnswer>();
        // The format is chosen by whether the text contains "AnswerOption:" anywhere, not by
        // trying to parse it as JSON.
        var isJson = sao.Contains("AnswerOption:");

        if (isJson == false)
        {
            // Plain format: each line becomes one option with score 0, so "Yes\nNo" gives two
            // options, both scored 0.
            var options = sao.Split("\n");
            arr.AddRange(options.Select(selection => new QuestionStaticAnswer
            {
                AnswerOption = selection,
                AnswerScore = 0
            }));

        } else
        {
            // Marked format: every line break becomes the "-|-" separator, and the two folding
            // passes merge runs of up to four separators, left by blank lines, into one. For
            // example, "AnswerOption:Yes && AnswerScore:1\n\nAnswerOption:No && AnswerScore:0"
            // gives two options: Yes scored 1 and No scored 0.
            var strOptions = sao.Replace("\r\n", "-|-")
                .Replace("\n", "-|-")
                .Replace("-|--|-", "-|-")
                .Replace("-|--|-","-|-");

            var options = strOptions.Split("-|-");
            foreach (var option in options)
            {

                // Inside one option the parts are joined by " && " with spaces around it. Each
                // part is found by its prefix, and a missing part leaves that property at its
                // default.
                var parts = option.Split(" && ");
                string? answerOption = parts.FirstOrDefault(x => x.Contains("AnswerOption:"));
                string? answerScore = parts.FirstOrDefault(x => x.Contains("AnswerScore:"));
                var questionStaticAnswer = new QuestionStaticAnswer();
                if (answerOption != null)
                {
                    questionStaticAnswer.AnswerOption = answerOption.Replace("AnswerOption:", "");
                }
                if (answerScore != null)
                {
                    // A score that is not an integer makes int.Parse throw FormatException, and
                    // that ends the import at this row.
                    questionStaticAnswer.AnswerScore = int.Parse(answerScore.Replace("AnswerScore:", ""));
                }
                arr.Add(questionStaticAnswer);
            }
        }

        var jsonStaticAnswerOption = JsonConvert.SerializeObject(arr);
        return jsonStaticAnswerOption;
    }

    /// <summary>
    /// Renumbers SectionIndex from 1 within each section, ordered by Id. For example, section 2
    /// holding Ids 9 and 4 ends with Id 4 at 1 and Id 9 at 2. The questions are changed in place
    /// and the same list is returned.
    /// </summary>
    private static List<Question> UpdateSectionIndex(List<Question> questions)
    {
        var sections = questions.Select(x => x.Section).Distinct().ToList();
        foreach (var section in sections)
        {
            var sectionQuestions = questions.Where(x => x.Section == section).OrderBy(x => x.Id).ToList();
            var index = 1;
            foreach (var question in sectionQuestions)
            {
                question.SectionIndex = index;
                index++;
            }
        }
        return questions;
    }

    private static List<Question> ValidateRequiredQuestions(List<Question> questions)
    {
       // Instructional questions and questions not asked end up not required, while every other
       // question keeps its Required value; the list is changed in place and returned.
       foreach (var question in questions.Where(question =>
                    question is { Required: true, QuestionType: QuestionnaireQuestionTypes.Instructional } || question.AskQuestion == false))
       {
           question.Required = false;
       }
       return questions;
    }

    /// <summary>
    /// Saves a new active, public questionnaire with question assignment enabled and the given user
    /// as both owner and creator; the description may be null. The same object is returned after
    /// AddOrUpdate so that callers can link child rows to it.
    /// </summary>
    private async Task<Questionnaires> CreateQuestionnaire(string title, string description, string? strUserId, int tenantId)
    {

        var questionnaire = new Questionnaires
        {
            UUID = Guid.NewGuid().ToString(),
            Title = title,
            Description = description,
            EnableQuestionAssignment = true,
            OwnerId = strUserId
        };

        questionnaire.DateCreated = DateTime.UtcNow;
        questionnaire.CreatedById = strUserId;
        questionnaire.TenantsId = tenantId;
        questionnaire.Active = true;
        questionnaire.IsPublic = true;
        await _atlasDataRepository.AddOrUpdate(questionnaire);
        return questionnaire;
    }

    public async Task<List<QuestionnaireInstances>> SelfAssignQuestionnaire(QuestionnaireInstanceModel model)
    {
        // Only the first Id decides ownership, and an empty list throws
        // ArgumentOutOfRangeException here. The owner and tenant of that questionnaire overwrite
        // whatever the caller put in the model, and then the V2 builder creates the instances.
        var questionnaire = await _atlasDataRepository.Read<Questionnaires>()
            .FirstOrDefaultAsync(questionnaire => questionnaire.Id == model.QuestionnaireIds[0]);

        if (questionnaire == null)
        {
            throw new ArgumentException("Unable to find questionnaire ID " + model.QuestionnaireIds[0].ToString());
        }

        model.CreatedById = questionnaire.OwnerId;
        model.TenantsId = questionnaire.TenantsId;
        var questionnaireInstances = await CreateQuestionnaireInstancesFromQuestionnairesV2(model);
        return questionnaireInstances;
    }

    public async Task<List<QuestionnaireInstanceCreateModel>> SelfAssignQuestionnaire(QuestionnaireInstanceCreateModel model)
    {
        // Works like the other overload but for the create-model path: it looks up by primary key
        // with FindAsync and builds through CreateQuestionnaireInstancesFromQuestionnaires.
        var questionnaire = await _atlasDbContext.Questionnaires.FindAsync(model.QuestionnaireIds[0]);

        if (questionnaire == null)
        {
            throw new ArgumentException("Unable to find questionnaire ID " + model.QuestionnaireIds[0].ToString());
        }

        model.CreatedById = questionnaire.OwnerId;
        model.TenantsId = questionnaire.TenantsId;
        var questionnaireInstances = await CreateQuestionnaireInstancesFromQuestionnaires(model);
        return questionnaireInstances;
    }
        
    /// <summary>
    /// Creates instances of questionnaires from the master copy.
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    public async Task<List<QuestionnaireInstances>> CreateQuestionnaireInstancesFromQuestionnairesV2(QuestionnaireInstanceModel model)
    {
        // Validates the model and derives its assignment type; an invalid model throws
        // ArgumentException carrying the message from TryGetAssignmentTypeV2.
        var isSuccess = TryGetAssignmentTypeV2(
            model,
            out var questionnaireInstanceAssignmentType,
            out var errorMessage);

        if (!isSuccess)
        {
            throw new ArgumentException(errorMessage);
        }

        model.AssignmentType = questionnaireInstanceAssignmentType;


        // A null recurrence is stored as None.
        var recurrenceValue = model.Recurrence;
        if (recurrenceValue == null)
        {
            recurrenceValue = QuestionnaireInstanceRecurrences.None;
        }

        var questionnaires = new List<Questionnaires>();
        var questionnaireInstances = new List<QuestionnaireInstances>();
        if (model.QuestionnaireIds.Count > 0)
        {

            // Every Id must name an active questionnaire. All lookups finish before any instance
            // is saved, so a missing or inactive Id throws with nothing written.
            foreach (var id in model.QuestionnaireIds)
            {
                var questionnaire = await _atlasDbContext.Questionnaires
                    .Where(x => x.Active)
                    .FirstOrDefaultAsync(x=>x.Id == id);

                if (questionnaire == null)
                {
                    throw new Exception($"Unable to find questionnaire ID {id}");
                }

                questionnaires.Add(questionnaire);
            }
        }

        // With no creator or a negative tenant, no instances are made and an empty list is
        // returned.
        if (questionnaires.Count > 0 && model.CreatedById != null && model.TenantsId >= 0)
        {
            // The questions of all requested questionnaires are loaded in one query, then filtered
            // per questionnaire below.
            var questions = await _atlasDataRepository
                .Read<Question>().Where(question => model.QuestionnaireIds.Contains(question.ParentQuestionnaireId))
                .ToListAsync();
            foreach (var questionnaire in questionnaires)
            {

                var instanceQUs = questions.Where(question => question.ParentQuestionnaireId == questionnaire.Id).ToList();
                List<QuestionCreateModel> newQUs = new List<QuestionCreateModel>();
                foreach (var question in instanceQUs)
                {
                    // Each question is copied as a snapshot with a new UUID and an empty Response,
                    // keeping its source Id and scoring fields. The copies are stored as a JSON
                    // string on the instance.
                    var newQU = new QuestionCreateModel()
                    {
                        Id = question.Id,
                        UUID = Guid.NewGuid().ToString(),
                        CreatedById = question.CreatedById,
                        DateCreated = question.DateCreated,
                        LastUpdatedById = question.LastUpdatedById,
                        IsPublic = question.IsPublic,
                        ParentQuestionnaireId = question.ParentQuestionnaireId,
                        QuestionType = question.QuestionType,
                        Name = question.Name,
                        Label = question.Label,
                        Prompt = question.Prompt,
                        Response = "",
                        DateLastUpdated = question.DateLastUpdated,
                        ControlNumber = question.ControlNumber,
                        TenantsId = question.TenantsId,
                        Section = question.Section,
                        SectionIndex = question.SectionIndex,
                        StaticAnswerOptions = question.StaticAnswerOptions,
                        Required = question.Required,
                        AskQuestion = question.AskQuestion,
                        UploadEnabled = question.UploadEnabled,
                        QUID = question.QUID,
                        MaxScore = question.MaxScore,
                        ResponseScore = question.ResponseScore
                    };
                    newQUs.Add(newQU);
                }
                var instanceQUsJson = JsonConvert.SerializeObject(newQUs);
                // This access code is emailed next to the link by SendAssignmentEmail.
                var accessCode = CreateAccessCode();
                // GetInt32 excludes its upper bound, so Token is a random nine-digit number from
                // 100000000 to 999999999. Rules, Sections and LoginRequired come from the source
                // questionnaire, and the due date defaults to 30 days from now.
                var questionnaireInstance = new QuestionnaireInstances
                {
                    UUID = Guid.NewGuid().ToString(),
                    Title = questionnaire.Title,
                    Rules = questionnaire.Rules,
                    EmailInstructions = model.EmailInstructions,
                    ParentQuestionnaireId = questionnaire.Id,
                    CreatedById = model.CreatedById,
                    DateCreated = DateTime.UtcNow,
                    LastUpdatedById = model.CreatedById,
                    JsonData = instanceQUsJson,
                    IsPublic = questionnaire.IsPublic,
                    DueDate = model.DueDate ?? DateTime.UtcNow.AddDays(30),
                    DateLastUpdated = DateTime.UtcNow,
                    TenantsId = model.TenantsId,
                    AssigneeId = model.AssigneeId,
                    ReviewerId = string.IsNullOrEmpty(model.ReviewerId) ? null : model.ReviewerId,
                    ActiveStatus = true,
                    ParentId = model.ParentId,
                    ParentModule = model.ParentModule,
                    EmailList = model.EmailList,
                    Token = RandomNumberGenerator.GetInt32(100000000, 1000000000),
                    PassingStatus = QuestionnairePassingStatuses.Incomplete,
                    Recurrence = recurrenceValue,
                    Sections = questionnaire.Sections,
                    LoginRequired = questionnaire.LoginRequired,
                    AccessCode = accessCode,
                    Score = 0,
                    Grade = "",
                    PreviousResponseId = model.PreviousResponseId
                };

                // One assignee row is attached to the instance through the Assignees navigation,
                // so adding the instance to the context also adds this row.
                var recurrence = new QuestionnaireInstanceAssignee
                {
                    AssigneeId = model.AssigneeId,
                    Instance = questionnaireInstance,
                    TenantsId = model.TenantsId,
                    CreatedById = model.CreatedById,
                    LastUpdatedById = model.LastUpdatedById,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow
                };
                questionnaireInstance.Assignees = new List<QuestionnaireInstanceAssignee>
                {
                    recurrence
                };

                questionnaireInstances.Add(questionnaireInstance);
                // Each instance is saved on its own, so if a later save throws, the earlier
                // instances stay stored.
                await _atlasDbContext.QuestionnaireInstances.AddAsync(questionnaireInstance);
                await _atlasDbContext.SaveChangesAsync();
            }
        }
        return questionnaireInstances;
    }



    public async Task<List<QuestionnaireInstanceCreateModel>> CreateQuestionnaireInstancesFromQuestionnaires(QuestionnaireInstanceCreateModel model)
    {
        // Validates with TryGetAssignmentType and throws ArgumentException with its message on
        // failure.
        var isSuccess = TryGetAssignmentType(
            model,
            out var questionnaireInstanceAssignmentType,
            out var errorMessage);

        if (!isSuccess)
        {
            throw new ArgumentException(errorMessage);
        }

        model.AssignmentType = questionnaireInstanceAssignmentType;


        // Recurrence is a string on this model and defaults to "None".
        var recurrenceValue = model.Recurrence ?? "None";

        var questionnaires = new List<Questionnaires>();
        var questionnaireInstances = new List<QuestionnaireInstances>();
        if (model.QuestionnaireIds.Count > 0)
        {

            foreach (var id in model.QuestionnaireIds)
            {
                // Read with AsNoTracking, so these questionnaires are not part of the later
                // SaveChangesAsync.
                var questionnaire = _atlasDbContext.Questionnaires
                    .AsNoTracking()
                    .Where(x => x.Active)
                    .FirstOrDefault(x => x.Id == id);

                if (questionnaire == null)
                {
                    throw new Exception($"Unable to find questionnaire ID {id}");
                }

                questionnaires.Add(questionnaire);
            }
        }

        if (questionnaires.Count > 0 && model.CreatedById != null && model.TenantsId >= 0)
        {
            // The model's tenant, not the request's: the recurring-assignment job calls this with no request.
            var questions = await _atlasDbContext.Questions.AsNoTracking()
                .Where(question => question.TenantsId == model.TenantsId && model.QuestionnaireIds.Contains(question.ParentQuestionnaireId))
                .ToListAsync();
            foreach (var questionnaire in questionnaires)
            {

                // Copying follows the V2 builder: new UUIDs, empty responses, and a JSON snapshot
                // stored on the instance.
                var instanceQUs = questions.Where(question => question.ParentQuestionnaireId == questionnaire.Id).ToList();
                var newQUs = new List<QuestionCreateModel>();
                foreach (var question in instanceQUs)
                {
                    var newQU = new QuestionCreateModel()
                    {
                        Id = question.Id,
                        UUID = Guid.NewGuid().ToString(),
                        CreatedById = question.CreatedById,
                        DateCreated = question.DateCreated,
                        LastUpdatedById = question.LastUpdatedById,
                        IsPublic = question.IsPublic,
                        ParentQuestionnaireId = question.ParentQuestionnaireId,
                        QuestionType = question.QuestionType,
                        Name = question.Name,
                        Label = question.Label,
                        Prompt = question.Prompt,
                        Response = "",
                        DateLastUpdated = question.DateLastUpdated,
                        ControlNumber = question.ControlNumber,
                        TenantsId = question.TenantsId,
                        Section = question.Section,
                        SectionIndex = question.SectionIndex,
                        StaticAnswerOptions = question.StaticAnswerOptions,
                        Required = question.Required,
                        AskQuestion = question.AskQuestion,
                        UploadEnabled = question.UploadEnabled,
                        QUID = question.QUID,
                        MaxScore = question.MaxScore,
                        ResponseScore = question.ResponseScore
                    };
                    newQUs.Add(newQU);
                }
                var instanceQUsJson = JsonConvert.SerializeObject(newQUs);
                var accessCode = CreateAccessCode();
                var questionnaireInstance = new QuestionnaireInstances
                {
                    UUID = Guid.NewGuid().ToString(),
                    Title = questionnaire.Title,
                    Rules = questionnaire.Rules,
                    EmailInstructions = model.EmailInstructions,
                    ParentQuestionnaireId = questionnaire.Id,
                    CreatedById = model.CreatedById,
                    DateCreated = DateTime.UtcNow,
                    LastUpdatedById = model.CreatedById,
                    JsonData = instanceQUsJson,
                    IsPublic = questionnaire.IsPublic,
                    DueDate = model.DueDate ?? DateTime.UtcNow.AddDays(30),
                    DateLastUpdated = DateTime.UtcNow,
                    TenantsId = (int)model.TenantsId,
                    AssigneeId = model.AssigneeId,
                    ReviewerId = string.IsNullOrEmpty(model.ReviewerId) ? null : model.ReviewerId,
                    ActiveStatus = true,
                    ParentId = model.ParentId,
                    ParentModule = model.ParentModule,
                    EmailList = model.EmailList,
                    Token = RandomNumberGenerator.GetInt32(100000000, 1000000000),
                    PassingStatus = QuestionnairePassingStatuses.Incomplete,
                    Recurrence = recurrenceValue,
                    Sections = questionnaire.Sections,
                    LoginRequired = questionnaire.LoginRequired,
                    AccessCode = accessCode,
                    Score = 0,
                    Grade = "",
                    PreviousResponseId = model.PreviousResponseId
                };

                var recurrence = new QuestionnaireInstanceAssignee
                {
                    AssigneeId = model.AssigneeId,
                    Instance = questionnaireInstance,
                    TenantsId = (int)model.TenantsId,
                    CreatedById = model.CreatedById,
                    LastUpdatedById = model.LastUpdatedById,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow
                };
                questionnaireInstance.Assignees = new List<QuestionnaireInstanceAssignee>
                    {
                        recurrence
                    };

                questionnaireInstances.Add(questionnaireInstance);
                await _atlasDbContext.QuestionnaireInstances.AddAsync(questionnaireInstance);
                await _atlasDbContext.SaveChangesAsync();
            }
        }
        // The saved instances are mapped back to the create model for the caller.
        var response = QuestionnaireInstanceCreateModel.MapFrom(questionnaireInstances);
        return response;
    }
        
    /// <summary>
    /// Sends an assignment email
    /// </summary>
    /// <param name="model"></param>
    /// <exception cref="ArgumentException"></exception>
    /// <returns></returns>
    public async Task<string> SendAssignmentEmail(QuestionnaireInstances? model, string questionnaireLink,
        string emailAddress)
    {
        // Builds an HTML body. It starts with the parent questionnaire's instructions when there
        // are any, and otherwise with a line naming the creator as the requester. The instance's
        // email instructions, the link and the access code follow.
        if (model == null)
        {
            throw new ArgumentException(null, nameof(model));
        }

        // If the creator is not found, the ?. accesses leave the name and email parts blank.
        var assignedBy = await _userService.GetUserById(model.CreatedById);

        var emailSubject = "Questionnaire Assignment";
        var emailBody = new StringBuilder();
        var questionnaire =
            await _atlasDbContext.Questionnaires.AsNoTracking().FirstOrDefaultAsync(x => x.Id == model.ParentQuestionnaireId);
        if (questionnaire == null || string.IsNullOrEmpty(questionnaire.Instructions))
        {
            emailBody.AppendLine(
                $"{assignedBy?.FirstName} {assignedBy?.LastName} ({assignedBy?.Email}) is requesting you complete the Questionnaire '{model.Title}'<br><br>");
        }
        else
        {
            emailBody.AppendLine(questionnaire.Instructions);
        }

        if (!string.IsNullOrEmpty(model.EmailInstructions))
        {
            emailBody.AppendLine(model.EmailInstructions);
        }
        emailBody.AppendLine("You may access the questionnaire using the link below: <br><br>");
        emailBody.AppendLine($"URL: {questionnaireLink} <br><br>");
        emailBody.AppendLine($"Access Code: {model.AccessCode} <br><br>");
        // The creator is looked up again for the Email record; From carries the creator's user Id,
        // not an address.
        var createdByUser = await _userService.GetUserById(model.CreatedById);
        var lastUpdatedBy = await _userService.GetUserById(model.LastUpdatedById);
        var email = new Email
        {
            CreatedById = createdByUser?.Id,
            DateCreated = model.DateCreated,
            LastUpdatedById = lastUpdatedBy?.Id,
            IsPublic = model.IsPublic,
            From = model.CreatedById,
            To = emailAddress,
            CC = null,
            Subject = emailSubject,
            Body = emailBody.ToString(),
            DateSent = DateTime.UtcNow,
            EmailSenderId = createdByUser?.Id,
            Tenants = null,
            TenantsId = model.TenantsId,
            DateLastUpdated = model.DateLastUpdated
        };
        // Returns whatever string the email service reports for the send.
        var result = await _emailService.Send(email, "");
        return result;
    }

    /// <summary>
    /// Same steps as the instance overload, for the create model that the create-model builder
    /// returns.
    /// </summary>
    public async Task<string> SendAssignmentEmail(QuestionnaireInstanceCreateModel? model, string questionnaireLink,
        string emailAddress)
    {
        if (model == null)
        {
            throw new ArgumentException(null, nameof(model));
        }

        var assignedBy = await _userService.GetUserById(model.CreatedById);

        var emailSubject = "Questionnaire Assignment";
        var emailBody = new StringBuilder();
        var questionnaire =
            await _atlasDbContext.Questionnaires.AsNoTracking().FirstOrDefaultAsync(x => x.Id == model.ParentQuestionnaireId);
        if (questionnaire == null || string.IsNullOrEmpty(questionnaire.Instructions))
        {
            emailBody.AppendLine(
                $"{assignedBy?.FirstName} {assignedBy?.LastName} ({assignedBy?.Email}) is requesting you complete the Questionnaire '{model.Title}'<br><br>");
        }
        else
        {
            emailBody.AppendLine(questionnaire.Instructions);
        }

        if (!string.IsNullOrEmpty(model.EmailInstructions))
        {
            emailBody.AppendLine(model.EmailInstructions);
        }
        emailBody.AppendLine("You may access the questionnaire using the link below: <br><br>");
        emailBody.AppendLine($"URL: {questionnaireLink} <br><br>");
        emailBody.AppendLine($"Access Code: {model.AccessCode} <br><br>");
        var createdByUser = await _userService.GetUserById(model.CreatedById);
        var lastUpdatedBy = await _userService.GetUserById(model.LastUpdatedById);
        var email = new Email
        {
            CreatedById = createdByUser?.Id,
            DateCreated = model.DateCreated,
            LastUpdatedById = lastUpdatedBy?.Id,
            IsPublic = model.IsPublic,
            From = model.CreatedById,
            To = emailAddress,
            CC = null,
            Subject = emailSubject,
            Body = emailBody.ToString(),
            DateSent = DateTime.UtcNow,
            EmailSenderId = createdByUser?.Id,
            Tenants = null,
            TenantsId = (int)model.TenantsId,
            DateLastUpdated = model.DateLastUpdated
        };
        var result = await _emailService.Send(email, "");
        return result;
    }

    /// <summary>
    /// Reopen notice for an existing response. The recipient is the instance's Email, the parent
    /// questionnaire's instructions are not consulted, and a null model throws
    /// ArgumentNullException.
    /// </summary>
    public async Task<string> SendAssignmentEmail(QuestionnaireInstanceFeedbackViewModel? model,
        string questionnaireLink)
    {
        if (model == null)
        {
            throw new ArgumentNullException(nameof(model));
        }

        var assignedBy = await _userService.GetUserById(model.Instance.CreatedById);

        var emailBody = new StringBuilder();
        emailBody.AppendLine($"{assignedBy?.FirstName} {assignedBy?.LastName} ({assignedBy?.Email}) has reopened the Questionnaire '{model.Instance.Title}' and is requesting you complete / edit your response. <br><br>");
        emailBody.AppendLine("You may access the questionnaire using the link below: <br><br>");
        emailBody.AppendLine($"URL: {questionnaireLink} <br><br>");
        emailBody.AppendLine($"Access Code: {model.Instance.AccessCode} <br><br>");
        var createdByUser = await _userService.GetUserById(model.Instance.CreatedById);
        var lastUpdatedBy = await _userService.GetUserById(model.Instance.LastUpdatedById);
        var email = new Email
        {
            CreatedById = createdByUser?.Id,
            DateCreated = model.Instance.DateCreated,
            LastUpdatedById = lastUpdatedBy?.Id,
            IsPublic = model.Instance.IsPublic,
            From = model.Instance.CreatedById,
            To = model.Instance.Email,
            CC = null,
            Subject = "Questionnaire Assignment",
            Body = emailBody.ToString(),
            DateSent = DateTime.UtcNow,
            EmailSenderId = createdByUser?.Id,
            Tenants = null,
            TenantsId = (int)model.Instance.TenantsId,
            DateLastUpdated = model.Instance.DateLastUpdated
        };
        // Returns the email service's result string unchanged.
        var result = await _emailService.Send(email, "");
        return result;
    }
}
