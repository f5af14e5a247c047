/*
 * Sends question-assignment and feedback emails, validates access codes, email lists and phone
 * numbers, and numbers and saves new questions. It also maps question records into view and parse
 * models and creates recurring assignments and history snapshots. The methods work through the
 * injected request context, data repository, database context, user service and email service.
 * Each email method builds an Email record and hands it to the email service, returning that
 * service's string result unchanged. ParseStaticAnswers is shared by every mapping method, so a
 * change to how it reads answer options affects all of them.
 */
using System.Text;
using System.Text.RegularExpressions;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Models;
using Atlas.ResponseModels;
using HotChocolate.Language;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class QuestionnaireService
    {
        /// <summary>
        /// Builds an HTML body naming the creator and the question, with a response link and the
        /// instance access code, and sends it to the given address. Sender and author ids come from
        /// creator and become null when creator is null.
        /// </summary>
        public async Task<String> SendQuestionAssignmentEmail(QuestionAssignee assignment, atlasUser creator, QuestionnaireInstances instance, Question question, string emailAddress)
        {
            if (assignment == null)
            {
                throw new ArgumentNullException("assignment");
            }

            // The link is the request origin followed by the response path and the instance UUID.
            // If instance is null the link ends at the path, but the access-code line below still
            // dereferences instance.
            var link = _requestContext.RequestHeaderOrigin + "/questionnaires/response/" + instance?.UUID;
            StringBuilder sb = new StringBuilder();
            // Names, email and prompt are HTML-encoded because they are placed inside an HTML body
            // that uses br tags for line breaks.
            sb.AppendLine($"{System.Net.WebUtility.HtmlEncode(creator?.FirstName)} {System.Net.WebUtility.HtmlEncode(creator?.LastName)} ({System.Net.WebUtility.HtmlEncode(creator?.Email)}) is requesting you to complete the Question '{System.Net.WebUtility.HtmlEncode(question.Prompt)}'. <br><br>");
            sb.AppendLine($"You may access the questionnaire using the link below: <br><br>");
            sb.AppendLine($"URL: {System.Net.WebUtility.HtmlEncode(link)} <br><br>");
            sb.AppendLine($"Access Code: {instance.AccessCode} <br><br>");

            // DateLastUpdated is copied from the assignment, while DateCreated and DateSent are
            // set to the current UTC time.
            Email email = new Email
            {
                CreatedById = creator?.Id,
                DateCreated = DateTime.UtcNow,
                LastUpdatedById = creator?.Id,
                IsPublic = assignment.IsPublic,
                From = creator?.Id,
                To = emailAddress,
                CC = null,
                Subject = "Question Assignment",
                Body = sb.ToString(),
                DateSent = DateTime.UtcNow,
                EmailSenderId = creator?.Id,
                Tenants = null,
                TenantsId = assignment.TenantsId,
                DateLastUpdated = assignment.DateLastUpdated,
            };

            var result = await _emailService.Send(email, "");
            return result;
        }

        /// <summary>
        /// Sends a change-request email whose body is the caller-supplied model.Email text. The
        /// recipient depends on whether the instance has an assignee user or an external email
        /// list.
        /// </summary>
        public async Task<String> SendFeedbackEmail(QuestionnaireInstanceEmailViewModel model)
        {
            ArgumentNullException.ThrowIfNull(model, nameof(model));

            var emailBody = model.Email;
            // Both users are looked up before branching and supply the CreatedById,
            // LastUpdatedById and EmailSenderId values of the email record.
            var createdByUser = await _userService.GetUserById(model.Instance.CreatedById);
            var lastUpdatedByUser = await _userService.GetUserById(model.Instance.LastUpdatedById);
            string? recipientEmail = "";

            // Handle logic for active assignees vs external assignee.
            if (model.Instance.AssigneeId == null)
            {
                // This is an external assignee, use email list instead
                var instanceFromDb = await _atlasDbContext.QuestionnaireInstances.AsNoTracking().FirstOrDefaultAsync(x => x.Id == model.Instance.Id);

                // The email list is re-read from the database without tracking, so the stored
                // value is used rather than anything on the incoming model. The access code from
                // the same row is then appended to the body, because an external recipient has no
                // login.
                recipientEmail = instanceFromDb?.EmailList;

                // Ensure recipientEmail is not null or empty
                if (string.IsNullOrEmpty(recipientEmail))
                {
                    // Log or handle the case where the email is still null/empty
                    Console.WriteLine("External assignee email not found: " + model.Instance.Email);
                    // An empty or missing list stops the send with an exception, so no email
                    // record is built.
                    throw new InvalidOperationException("No email found for the given questionnaire instance.");
                }

                // Add the additional info to the email body about the Access Code
                emailBody += "<h3>Access Code</h3>" + instanceFromDb?.AccessCode + "<br><br>";
            } else
            {
                // Given model's AssigneeId, then use our user service to fetch the user and its email.
                atlasUser? assignee = await _userService.GetUserById(model.Instance.AssigneeId);

                // A user id that resolves to no user also throws, so an email is never sent with
                // an empty recipient.
                if (assignee != null)
                {
                    recipientEmail = assignee.Email;
                }
                else
                {
                    // Log or handle the case where the assignee is not found
                    Console.WriteLine("Assignee user not found: " + model.Instance.AssigneeId);
                    throw new InvalidOperationException("Assignee ID not found for the given questionnaire instance.");
                }
            }

            // From is the instance creator's id taken straight from the model, even when the
            // creator lookup returned null.
            var email = new Email
            {
                CreatedById = createdByUser?.Id,
                DateCreated = DateTime.UtcNow,
                LastUpdatedById = lastUpdatedByUser?.Id,
                IsPublic = model.Instance.IsPublic,
                From = model.Instance.CreatedById,
                To = recipientEmail,
                CC = null,
                Subject = "Questionnaire Feedback - Request for Changes",
                Body = emailBody,
                DateSent = DateTime.UtcNow,
                EmailSenderId = createdByUser?.Id,
                TenantsId = (int)model.Instance.TenantsId,
                DateLastUpdated = DateTime.UtcNow
            };

            var result = await _emailService.Send(email, "");
            return result;
        }

        /// <summary>
        /// Returns only the instances of the given questionnaire that are still InProgress.
        /// Assignees and their linked user records are loaded eagerly, so the mapper can read them
        /// without further queries.
        /// </summary>
        public async Task<List<QuestionnaireInstanceViewModel>> GetUpdatableQuestionnaireInstances(int questionnaireId)
        {
            var instances = await _atlasDataRepository.Read<QuestionnaireInstances>()
                .Include(instance => instance.Assignees).ThenInclude(assignee => assignee.Assignee)
                .Where(x => x.ParentQuestionnaireId == questionnaireId && x.InstanceState == QuestionnaireInstanceState.InProgress)
                .ToListAsync();

            return new QuestionnaireInstanceViewModel().MapFrom(instances);
        }

        /// <summary>
        /// Gives each question a control number and the questionnaire's id, then saves the list in
        /// one AddOrUpdateRange call and returns what the repository returns.
        /// </summary>
        public async Task<List<Question>?> AddQuestionsToQuestionnaire(List<Question> questions, Questionnaires questionnaire)
        {
            // Numbering starts at 1 on every call and does not look at questions already stored
            // for the questionnaire.
            var controlNumber = 0;
            var controlType = 0;

            // Only the Assessment and SelfAdministered categories set a prefix. Any other category
            // keeps the prefix 0, giving control numbers such as 0-1, 0-2.
            switch (questionnaire.Category)
            {
                case QuestionnaireCategoryTypes.Assessment:
                    controlType = (int)QuestionnaireControlTypes.Aspire;
                    break;
                case QuestionnaireCategoryTypes.SelfAdministered:
                    controlType = (int)QuestionnaireControlTypes.SelfAdministered;
                    break;
            }

            foreach (var question in questions)
            {
                question.ParentQuestionnaireId = questionnaire.Id;

                controlNumber += 1;
                // The counter is used as it is, with no zero-padding, so the tenth question gets
                // "-10" after "-9".
                int paddedControlNumber = controlNumber;

                // Three questions in a SelfAdministered questionnaire get the integer of that
                // control type followed by -1, -2 and -3, in list order.
                question.ControlNumber = $"{controlType}-{paddedControlNumber}";
            }

            var insertedQuestions = await _atlasDataRepository.AddOrUpdateRange(questions);

            return insertedQuestions;
        }

        /// <summary>
        /// Works out how an instance is assigned from its assignee list and email list. It fails
        /// with the Invalid type and a message when neither is present.
        /// </summary>
        private bool TryGetAssignmentTypeV2(QuestionnaireInstanceModel model, out QuestionnaireInstanceAssignmentType type, out string failureMessage)
        {
            var set = new List<QuestionnaireInstanceAssignmentType>();

            // Assignees must not be null here, since Count is read directly.
            if (model.Assignees.Count > 0)
            {
                set.Add(QuestionnaireInstanceAssignmentType.User);
            }

            if (model.EmailList != null)
            {
                set.Add(QuestionnaireInstanceAssignmentType.Email);
            }

            if (set.Count == 0)
            {
                failureMessage = "No assignment type was provided.";
                type = QuestionnaireInstanceAssignmentType.Invalid;
                return false;
            }

            failureMessage = string.Empty;
            // When both users and an email list are supplied, User wins because it is added to the
            // set first.
            type = set.FirstOrDefault();
            return true;
        }

        /// <summary>
        /// Same rule as TryGetAssignmentTypeV2, except that a single AssigneeId stands in for the
        /// assignee list. With both AssigneeId and EmailList set the result is User, and with
        /// neither it is Invalid.
        /// </summary>
        private bool TryGetAssignmentType(QuestionnaireInstanceCreateModel model, out QuestionnaireInstanceAssignmentType type, out string failureMessage)
        {
            var set = new List<QuestionnaireInstanceAssignmentType>();

            if (model.AssigneeId != null)
            {
                set.Add(QuestionnaireInstanceAssignmentType.User);
            }

            if (model.EmailList != null)
            {
                set.Add(QuestionnaireInstanceAssignmentType.Email);
            }

            if (set.Count == 0)
            {
                failureMessage = "No assignment type was provided.";
                type = QuestionnaireInstanceAssignmentType.Invalid;
                return false;
            }

            failureMessage = string.Empty;
            type = set.FirstOrDefault();
            return true;
        }

        public async Task<int> GetQuestionCount(int parentQuestionnaireId)
        {
            // The count runs as a query in the database, so the questions are not loaded.
            var questionCount = await _atlasDataRepository
                .Read<Question>()
                .Where(x => x.ParentQuestionnaireId == parentQuestionnaireId)
                .CountAsync();

            return questionCount;
        }

        /// <summary>
        /// Produces a six-character code from A-Z and 0-9 using cryptographic random bytes.
        /// </summary>
        public string CreateAccessCode()
        {
            var rng = System.Security.Cryptography.RandomNumberGenerator.Create();

            var randomBytes = new byte[6];
            var randomArray = Enumerable.Range(0, 6);

            rng.GetBytes(randomBytes);

            var chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

            // Each byte is reduced modulo 36 to pick a character. Byte 40 gives index 4, 'E'; byte
            // 200 gives 20, 'U'; byte 30 gives 30, '4'.
            var accessCode = new string(randomArray.Select(x => chars[randomBytes[x] % 36]).ToArray());

            return accessCode;
        }

        public string GeneratePublicUrl(string domainString, int questionnaireId)
        {
            // No separator is inserted, so domainString must end with its own slash. For id 7 the
            // result ends in "questionnaires/assign/7".
            return domainString + $"questionnaires/assign/{questionnaireId}";
        }

        /// <summary>
        /// Reads the instance synchronously and compares its stored code with the upper-cased
        /// input, so lowercase entry of a generated code still matches. An unknown instance id
        /// yields false.
        /// </summary>
        public bool ValidateAccessCode(int questionnaireInstanceId, string accessCode)
        {
            var questionnaireInstance = _atlasDataRepository.Read<QuestionnaireInstances>().FirstOrDefault(x => x.Id == questionnaireInstanceId);

            // The comparison is case-sensitive apart from the input upper-casing, and a null
            // accessCode throws before comparing.
            return questionnaireInstance?.AccessCode == accessCode.ToUpper();
        }

        public bool ValidateEmail(string email)
        {
            // The value is treated as a comma-separated list, and every entry must match for the
            // result to be true.
            string[] addresses = email.Split(',');

            return addresses.All(e =>
                System.Text.RegularExpressions.Regex.IsMatch(e,
                    @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase,
                    TimeSpan.FromSeconds(5)));
        }

        public bool ValidatePhoneNumber(string phoneNumber)
        {
            // Accepts ten digits as 3-3-4, with optional parentheses around the first group and an
            // optional hyphen or space between groups. "(555) 123-4567", "555-123-4567" and
            // "5551234567" all match; a leading country code does not.
            var pattern = @"^\(?(\d{3})\)?[- ]?(\d{3})[- ]?(\d{4})$";

            return System.Text.RegularExpressions.Regex.IsMatch(phoneNumber, pattern, System.Text.RegularExpressions.RegexOptions.None, TimeSpan.FromSeconds(2));
        }

        /// <summary>
        /// Stores a snapshot of the instance's JSON data only when it is Submitted or
        /// PendingApprovals. In any other state the call does nothing.
        /// </summary>
        public async Task CreateHistoryEntry(QuestionnaireInstances model)
        {
            if (model.InstanceState is QuestionnaireInstanceState.Submitted or QuestionnaireInstanceState.PendingApprovals)
            {
                // Discriminator records which of the two states produced the snapshot. Both author
                // fields use the instance creator, whoever triggered the save.
                var questionnaireHistoryEntry = new QuestionnaireHistoryEntry
                {
                    UUID = Guid.NewGuid().ToString(),
                    QuestionnaireInstanceId = model.Id,
                    CreatedById = model.CreatedById,
                    DateCreated = DateTime.UtcNow,
                    LastUpdatedById = model.CreatedById,
                    DateLastUpdated = DateTime.UtcNow,
                    TenantsId = model.TenantsId,
                    JsonData = model.JsonData,
                    IsPublic = model.IsPublic,
                    Discriminator = model.InstanceState,
                    LoginRequired = model.LoginRequired
                };

                await _atlasDataRepository.AddOrUpdate(questionnaireHistoryEntry);
            }
        }

        /// <summary>
        /// Argument order matters: the first is the instance's type and the second is the
        /// question's type.
        /// </summary>
        private static bool IsQuestionTypeCompatible(QuestionnaireQuestionTypes instanceQuestionType, QuestionnaireQuestionTypes questionType)
        {
            var isCompatible = false;

            switch (questionType)
            {
                // A Checkbox question matches only a MultipleChoice instance type, so Checkbox
                // against Checkbox returns false, as does a MultipleChoice question against a
                // Checkbox instance.
                case QuestionnaireQuestionTypes.Checkbox:
                    if (instanceQuestionType == QuestionnaireQuestionTypes.MultipleChoice)
                    {
                        isCompatible = true;
                    }
                    break;

                // Upload, File and Photo are interchangeable with each other.
                case QuestionnaireQuestionTypes.Upload:
                case QuestionnaireQuestionTypes.File:
                case QuestionnaireQuestionTypes.Photo:
                    if (instanceQuestionType is QuestionnaireQuestionTypes.Upload or QuestionnaireQuestionTypes.File or QuestionnaireQuestionTypes.Photo)
                    {
                        isCompatible = true;
                    }
                    break;
            }

            // Any type not handled above returns false, even when both types are identical.
            return isCompatible;
        }

        /// <summary>
        /// Turns stored answer-option JSON into a list of answers. The input may be an array of
        /// answer objects, an array of plain strings, or a JSON string wrapping escaped JSON.
        /// </summary>
        public List<QuestionStaticAnswer> ParseStaticAnswers(string model)
        {
            // Only the exact empty string short-circuits. Null or whitespace reaches JToken.Parse,
            // so the mapping methods test for null before calling.
            if (model == "")
            {
                return [];
            }

            var token = JToken.Parse(model);

            switch (token.Type)
            {
                case JTokenType.Object:
                    return JsonConvert.DeserializeObject<List<QuestionStaticAnswer>>(model) ?? [];

                case JTokenType.Array:
                    // An empty array deserializes to an empty list.
                    if (!token.HasValues)
                    {
                        return JsonConvert.DeserializeObject<List<QuestionStaticAnswer>>(model) ?? [];
                    }

                    // The first element alone decides the format, so a mixed array is read by that
                    // element's type.
                    if (token.First?.Type == JTokenType.Object)
                    {
                        return JsonConvert.DeserializeObject<List<QuestionStaticAnswer>>(model) ?? [];
                    }

                    // It's a list of strings.
                    var answers = JsonConvert.DeserializeObject<List<string>>(model);

                    if (answers == null)
                    {
                        return [];
                    }

                    var responses = new List<QuestionStaticAnswer>();

                    // ["Yes","No"] becomes two answers with those option texts and AnswerScore 0.
                    foreach (string answer in answers)
                    {
                        responses.Push(new QuestionStaticAnswer
                        {
                            AnswerOption = answer,
                            AnswerScore = 0
                        });
                    }

                    return responses;

                // The whole value is a quoted JSON string: escape sequences are removed, then the
                // outer quotes are trimmed, and the remainder is parsed as a list of answer
                // objects.
                case JTokenType.String:
                    // Data has actual escape characters used in string, leftovers from seeding.
                    var unescapedJson = Regex.Unescape(model);

                    var cleanJson = unescapedJson.Trim('"');

                    return JsonConvert.DeserializeObject<List<QuestionStaticAnswer>>(cleanJson) ?? [];

                // Numbers, booleans and a literal null yield an empty list.
                default:
                    return [];
            }
        }

        /// <summary>
        /// Copies a stored question into its view model field for field. StaticAnswerOptions stays
        /// null when the stored text is null and is otherwise parsed into answer objects.
        /// </summary>
        public QuestionViewModel MapFromQuestion(Question model)
        {
            return new QuestionViewModel
            {
                Id = model.Id,
                UUID = model.UUID,
                CreatedById = model.CreatedById,
                DateCreated = model.DateCreated,
                LastUpdatedById = model.LastUpdatedById,
                IsPublic = model.IsPublic,
                ParentQuestionnaireId = model.ParentQuestionnaireId,
                Name = model.Name,
                Label = model.Label,
                Prompt = model.Prompt,
                TenantsId = model.TenantsId,
                DateLastUpdated = model.DateLastUpdated,
                ControlNumber = model.ControlNumber,
                QuestionType = model.QuestionType,
                Section = model.Section,
                SectionIndex = model.SectionIndex,
                StaticAnswerOptions = model.StaticAnswerOptions == null ? null : ParseStaticAnswers(model.StaticAnswerOptions),
                Required = model.Required,
                AskQuestion = model.AskQuestion,
                UploadEnabled = model.UploadEnabled,
                QUID = model.QUID,
                MaxScore = model.MaxScore,
                ResponseScore = model.ResponseScore,
                Controls = model.Controls,
            };
        }

        /// <summary>
        /// Mirrors MapFromQuestion but targets the parse model. Null answer options stay null here
        /// too.
        /// </summary>
        public QuestionParseModel MapQuestionParseModel(Question model)
        {
            return new QuestionParseModel
            {
                Id = model.Id,
                UUID = model.UUID,
                CreatedById = model.CreatedById,
                DateCreated = model.DateCreated,
                LastUpdatedById = model.LastUpdatedById,
                IsPublic = model.IsPublic,
                ParentQuestionnaireId = model.ParentQuestionnaireId,
                Name = model.Name,
                Label = model.Label,
                Prompt = model.Prompt,
                TenantsId = model.TenantsId,
                DateLastUpdated = model.DateLastUpdated,
                ControlNumber = model.ControlNumber,
                QuestionType = model.QuestionType,
                Section = model.Section,
                StaticAnswerOptions = model.StaticAnswerOptions == null ? null:ParseStaticAnswers(model.StaticAnswerOptions),
                Required = model.Required,
                AskQuestion = model.AskQuestion,
                QUID = model.QUID,
                SectionIndex = model.SectionIndex,
                UploadEnabled = model.UploadEnabled,
                MaxScore = model.MaxScore,
                ResponseScore = model.ResponseScore,
                Controls = model.Controls,
            };
        }

        public QuestionParseModel MapQuestionParseModel(QuestionSerializedModel model)
        {
            // Unlike the other mapping methods, null answer options become an empty list instead
            // of null.
            var static_answers = (model.StaticAnswerOptions != null) ? ParseStaticAnswers(model.StaticAnswerOptions) : [];

            // Response, Feedback, states and Comments are carried over, and ResponsePrevious
            // always starts as an empty string.
            return new QuestionParseModel
            {
                Id = model.Id,
                UUID = model.UUID,
                CreatedById = model.CreatedById,
                DateCreated = model.DateCreated,
                LastUpdatedById = model.LastUpdatedById,
                IsPublic = model.IsPublic,
                ParentQuestionnaireId = model.ParentQuestionnaireId,
                Name = model.Name,
                Label = model.Label,
                Prompt = model.Prompt,
                Response = model.Response,
                ResponsePrevious = "",
                Feedback = model.Feedback,
                TenantsId = model.TenantsId,
                DateLastUpdated = model.DateLastUpdated,
                ControlNumber = model.ControlNumber,
                QuestionType = model.QuestionType,
                InstanceState = model.InstanceState,
                ResponseState = model.ResponseState,
                StaticAnswerOptions = static_answers,
                Section = model.Section,
                Required = model.Required,
                AskQuestion = model.AskQuestion,
                QUID = model.QUID,
                SectionIndex = model.SectionIndex,
                UploadEnabled = model.UploadEnabled,
                MaxScore = model.MaxScore,
                ResponseScore = model.ResponseScore,
                Controls = model.Controls,
                Comments = model.Comments,
            };
        }

        /// <summary>
        /// Same field mapping as the Question overload, applied to a create model, with null answer
        /// options kept as null.
        /// </summary>
        public QuestionParseModel MapQuestionParseModel(QuestionCreateModel model)
        {
            return new QuestionParseModel
            {
                Id = model.Id,
                UUID = model.UUID,
                CreatedById = model.CreatedById,
                DateCreated = model.DateCreated,
                LastUpdatedById = model.LastUpdatedById,
                IsPublic = model.IsPublic,
                ParentQuestionnaireId = model.ParentQuestionnaireId,
                Name = model.Name,
                Label = model.Label,
                Prompt = model.Prompt,
                TenantsId = model.TenantsId,
                DateLastUpdated = model.DateLastUpdated,
                ControlNumber = model.ControlNumber,
                QuestionType = model.QuestionType,
                Section = model.Section,
                StaticAnswerOptions = model.StaticAnswerOptions == null? null:ParseStaticAnswers(model.StaticAnswerOptions),
                Required = model.Required,
                AskQuestion = model.AskQuestion,
                QUID = model.QUID,
                SectionIndex = model.SectionIndex,
                UploadEnabled = model.UploadEnabled,
                MaxScore = model.MaxScore,
                ResponseScore = model.ResponseScore,
                Controls = model.Controls,
            };
        }

        /// <summary>
        /// Saves a recurring assignment for the questionnaire and returns a response model with the
        /// next send date filled in.
        /// </summary>
        public async Task<QuestionnaireRecurringAssignmentResponseModel> CreateRecurringAssignment(QuestionnaireRecurringAssignmentCreateModel createModel, Questionnaires questionnaire)
        {
            // Tenant and user ids come from the request context, not from the create model.
            var entity = new QuestionnaireRecurringAssignment
            {
                UUID = Guid.NewGuid().ToString(),
                TenantsId = _requestContext.TenantId,
                CreatedById = _requestContext.UserId,
                LastUpdatedById = _requestContext.UserId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                QuestionnaireId = questionnaire.Id,
                StartDate = createModel.StartDate,
                Email = createModel.Email,
                Recurrence = createModel.Recurrence
            };

            await _atlasDataRepository.AddOrUpdate(entity);

            var result = new QuestionnaireRecurringAssignmentResponseModel().MapFrom(entity);

            // NextSend is set only on the returned model after saving, and counts one period from
            // StartDate, not from now. AddMonths clamps to month end, so a monthly start on the
            // 31st followed by a 30-day month falls on the 30th. An unrecognised recurrence gives
            // null.
            result.NextSend = result.Recurrence switch
            {
                QuestionnaireRecurringAssignmentTypes.Weekly => result.StartDate.AddDays(7),
                QuestionnaireRecurringAssignmentTypes.Monthly => result.StartDate.AddMonths(1),
                QuestionnaireRecurringAssignmentTypes.Quarterly => result.StartDate.AddMonths(3),
                QuestionnaireRecurringAssignmentTypes.Yearly => result.StartDate.AddYears(1),
                _ => null
            };

            return result;
        }
    }
}
