/*
 * Creates questionnaire instances with their assignee rows, emails response links to assignees or
 * to listed addresses, adds questions to a questionnaire, and manages question assignments within
 * an instance. CreateQuestionnaireInstance builds the instance and its assignee children in memory
 * and saves them in one repository call. SendEmailsForInstances then takes those instances and the
 * same create model to send links. AssignQuestions reads the instance with its parent
 * questionnaire, checks that each requested question belongs to it, stores only new question and
 * assignee pairs, and passes those pairs to the assignment mailer. Email failures are collected as
 * messages and returned rather than thrown.
 */
using Atlas.Application.Entities;
using Atlas.Application.Models;
using atlas.Helpers;
using atlas.Models;
using Atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Security.Cryptography;

namespace atlas.Services
{
    public partial class QuestionnaireService
    {
        /// <summary>
        /// Collects every validation message into one newline-terminated string, so an empty result
        /// means the model passed. A title of "   " yields "Name is required.\n".
        /// </summary>
        public string ValidateCreateModel(QuestionnaireInstanceModel q)
        {
            var validationErrors = string.Empty;

            if (string.IsNullOrWhiteSpace(q.Title))
            {
                validationErrors += "Name is required.\n";
            }

            return validationErrors;
        }

        public async Task<QuestionnaireInstances> CreateQuestionnaireInstance(QuestionnaireInstanceModel create)
        {
            // Tenant and creator both come from the current request's user name, so the instance
            // and its assignee rows belong to the caller's tenant.
            var tenantId = await _userService.GetUserTenantByUserName(_requestContext.UserName);
            var createdById =
                await _userService.GetUserIdByUserName(_requestContext.UserName);

            // Instances always start as NotStarted, with a fresh GUID string as UUID. GetInt32 has
            // an exclusive upper bound, so Token is always a nine-digit number from 100000000 to
            // 999999999.
            var model = new QuestionnaireInstances
            {
                UUID = Guid.NewGuid().ToString(),
                ReviewerId = create.ReviewerId,
                ParentQuestionnaireId = create.ParentQuestionnaireId,
                ParentId = create.ParentId,
                ParentModule = create.ParentModule,
                Token = RandomNumberGenerator.GetInt32(100000000, 1000000000),
                CreatedById = createdById,
                DateCreated = DateTime.UtcNow,
                LastUpdatedById = createdById,
                DateLastUpdated = DateTime.UtcNow,
                TenantsId = tenantId,
                IsPublic = create.IsPublic,
                JsonData = create.JsonData,
                Title = create.Title,
                InstanceState = QuestionnaireInstanceState.NotStarted,
                Score = create.Score,
                Grade = create.Grade,
                EmailList = create.EmailList
            };

            // Assignee rows are linked through the Instance navigation property and added to this
            // collection before the single AddOrUpdate call.
            model.Assignees = new List<QuestionnaireInstanceAssignee>();

            // An empty Assignees list gives an instance with no assignee rows. Each id in the
            // list, repeated or not, produces its own row.
            foreach (var assignee in create.Assignees)
            {
                var questionnaireAssignee = new QuestionnaireInstanceAssignee()
                {
                    AssigneeId = assignee,
                    Instance = model,
                    TenantsId = tenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = createdById,
                    LastUpdatedById = createdById,
                };

                model.Assignees.Add(questionnaireAssignee);
            }

            await _atlasDataRepository.AddOrUpdate<QuestionnaireInstances>(model);

            // Returns the same in-memory object that was passed to AddOrUpdate, with its assignee
            // collection attached.
            return model;
        }

        public async Task<List<string>> SendEmailsForInstances(List<QuestionnaireInstances> instances, QuestionnaireInstanceModel createModel)
        {
            // Fetch the assigned users
            var users = await _userService.GetMultipleUsersById(createModel.Assignees);

            var emailFailuresList = new List<string>();

            foreach (var instance in instances)
            {
                // An instance with UUID abc gets the request origin followed by
                // /questionnaires/response/abc.
                var url = _requestContext.RequestHeaderOrigin + "/questionnaires/response/" + instance.UUID;

                // The branch depends on the instance's own assignee rows, but recipients come from
                // createModel.Assignees, so every instance with assignees emails the same set of
                // users.
                if (instance.Assignees.Count > 0)
                {
                    foreach (var assignee in createModel.Assignees)
                    {
                        // Ids with no matching user, and users without an email, are skipped and
                        // add no failure message.
                        var user = users.FirstOrDefault(u => u.Id == assignee);

                        if (user?.Email != null && createModel.SendEmail)
                        {
                            // EmailList is set to this recipient before sending, so the failure
                            // message names this address. After the loop it holds the last address
                            // sent to.
                            instance.EmailList = user.Email;

                            var emailResult = await SendAssignmentEmail(instance, url, user.Email);
                            // Only the exact EmailSentSuccessfullyMessage text counts as success;
                            // any other returned string is recorded as a failure.
                            if (emailResult != EmailSentSuccessfullyMessage)
                            {
                                emailFailuresList.Add($"Instance {instance.Id} was created, but assignee user email '{instance.EmailList}' failed to send");
                            }
                        }
                    }
                }
                else if (createModel.SendEmail && !string.IsNullOrEmpty(instance.EmailList))
                {
                    // Fallback: send to the instance's email list when it has no assignees
                    var emailList = instance.EmailList.Split(",");

                    foreach (var email in emailList)
                    {
                        // EmailList is reset to the create model's full list on each pass, so a
                        // failure message quotes that list.
                        instance.EmailList = createModel.EmailList;

                        var emailResult = await SendAssignmentEmail(instance, url, email);
                        if (emailResult != EmailSentSuccessfullyMessage)
                        {
                            emailFailuresList.Add($"Instance {instance.Id} was created, but email '{instance.EmailList}' failed to send");
                        }
                    }
                }
            }

            // An empty list means every attempted send succeeded or no send was attempted.
            return emailFailuresList;
        }

        /// <summary>
        /// Overwrites parent id, tenant, creator, dates and UUID on every question with values from
        /// the questionnaire, saves the whole list in one call, and returns the same list objects.
        /// </summary>
        public async Task<List<Question>> AddInstanceQuestions(Questionnaires questionnaire, List<Question> questions)
        {
            foreach (var question in questions)
            {
                question.ParentQuestionnaireId = questionnaire.Id;
                question.CreatedById = questionnaire.CreatedById;
                question.DateCreated = DateTime.UtcNow;
                question.LastUpdatedById = questionnaire.CreatedById;
                question.DateLastUpdated = DateTime.UtcNow;
                question.TenantsId = questionnaire.TenantsId;
                question.UUID = Guid.NewGuid().ToString();
            }

            await _atlasDataRepository.AddOrUpdate<Question>(questions);

            return questions;
        }

        public async Task<List<string>> AssignQuestions(List<QuestionAssignmentModel> assignments, int instanceId)
        {
            // ParentQuestionnaire is included so that its UUID can be used to load the
            // questionnaire's questions.
            var instance = await _atlasDataRepository.Read<QuestionnaireInstances>()
                                                         .Include(q => q.ParentQuestionnaire)
                                                         .FirstOrDefaultAsync(q => q.Id == instanceId);

            if (instance == null)
            {
                throw new Exception("Questionnaire instance not found.");
            }

            // These questions are used both to validate requested ids and by the mailer.
            var questionnaireQuestions = await GetQuestionnaireQuestions(instance.ParentQuestionnaire.UUID);
            var assignmentsResult = await GetMultipleInstanceAssignments(instanceId);

            var questionIdsFlat = assignmentsResult
                .SelectMany(a => a.ParentQuestionAssignments.Select(q => q.QuestionId))
                .Distinct()
                .ToList();

            // Users to email are looked up from assignee ids in the instance's current
            // assignments, gathered before this call's new rows are saved.
            var assigneeIds = assignmentsResult
                .Select(a => a.AssigneeId)
                .Distinct()
                .ToList();

            var assignees = await _userService.GetMultipleUsersById(assigneeIds);

            var newAssignments = new List<QuestionAssignee>();
            // The instance's stored assignments are loaded once, so each requested pair is checked
            // in memory.
            var existingAssignments = await _atlasDataRepository.Read<QuestionAssignee>()
                                                   .Where(a => a.InstanceId == instanceId)
                                                   .ToListAsync();

            foreach (var assignment in assignments)
            {
                // One unknown question id throws before anything is saved, even when earlier
                // entries were valid.
                var questionExists = questionnaireQuestions.Any(q => q.Id == assignment.QuestionId);

                if (!questionExists)
                {
                    throw new Exception($"Question with ID {assignment.QuestionId} does not exist in the specified questionnaire.");
                }

                foreach (var assignee in assignment.AssigneeIds)
                {
                    // A question and assignee pair that is already stored is skipped, so repeating
                    // an assignment adds no row for it.
                    var existingAssignment = existingAssignments.FirstOrDefault(currentAssignment => currentAssignment.QuestionId == assignment.QuestionId && currentAssignment.AssigneeId == assignee);

                    if (existingAssignment == null)
                    {
                        // New rows take tenant and creator from the instance, not the current
                        // user, and store both the numeric instance id and the instance UUID.
                        newAssignments.Add(new QuestionAssignee
                        {
                            QuestionId = assignment.QuestionId,
                            AssigneeId = assignee,
                            InstanceId = instanceId,
                            QuestionnaireInstanceId = instance.UUID,
                            TenantsId = instance.TenantsId,
                            DateCreated = DateTime.UtcNow,
                            CreatedById = instance.CreatedById,
                            DateLastUpdated = DateTime.UtcNow,
                            LastUpdatedById = instance.CreatedById
                        });
                    }
                }

            }

            // The save is skipped when nothing is new, but the mailer is still called, with an
            // empty list.
            if (newAssignments.Count > 0)
            {
                await _atlasDataRepository.AddOrUpdate<QuestionAssignee>(newAssignments);
            }

            var emailFailuresList = await SendEmailsForAssignments(instance, newAssignments, questionnaireQuestions, assignees);

            return emailFailuresList;
        }

        /// <summary>
        /// Removes a question assignment for a specific assignee and question in an instance
        /// </summary>
        public async Task RemoveQuestionAssignment(int instanceId, int questionId, string assigneeId)
        {
            // Matches on all three keys, and FirstOrDefault selects at most one row to delete.
            var questionAssignee = await _atlasDataRepository.Read<QuestionAssignee>()
                .FirstOrDefaultAsync(assignee => assignee.AssigneeId == assigneeId && assignee.QuestionId == questionId && assignee.InstanceId == instanceId);

            try
            {
                if (questionAssignee != null)
                {
                    await _atlasDataRepository.Delete<QuestionAssignee>(questionAssignee);
                }
                else
                {
                    throw new Exception("Question assignment not found for the given instance, question, and assignee.");
                }
            }
            catch (Exception ex)
            {
                // Any failure, not-found included, is rethrown as a plain Exception. Its message
                // is "Failed to remove question assignment" followed directly by the inner
                // message, and the original exception is not attached as the inner exception.
                throw new Exception("Failed to remove question assignment" + ex.Message);
            }
        }
    }
}
