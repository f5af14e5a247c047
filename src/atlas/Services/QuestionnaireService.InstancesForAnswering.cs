/*
 * Supports answering questionnaire instances. One method stores question assignments for an
 * instance and emails each newly assigned user. The other loads the instances the caller may
 * answer, checks access per instance, binds the caller's own answers and fills a page of reference
 * records for global re-indexing questions. Both resolve the caller's tenant and identity from the
 * request context's user name through the user service. New assignee rows are passed to
 * AddOrUpdate before any email is attempted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.Application.Models;
using Atlas.Models;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    public partial class QuestionnaireService
    {
        /// <summary>
        /// Creates QuestionAssignee rows for each assignee/question pair not already stored for the
        /// instance, and returns only the status texts of emails that did not report success; an
        /// empty list means every attempted email succeeded or none was attempted.
        /// </summary>
        public async Task<List<string>> SendQuestionAssignment(
           int instanceId,
           List<Atlas.Application.Models.QuestionAssignmentModel> assignments)
        {
            var assignees = new List<Atlas.Models.QuestionAssignee>();

            // The flattened question ids drive both the existing-assignment lookup and the
            // question load, so later matching runs in memory rather than as one query per pair.
            var questionIdsFlat = assignments
                 .Select(x => x.QuestionId)
                 .ToList();

            // The instance may be null if the id is unknown; it is passed on as-is to the email
            // step.
            var instance = await _atlasDataRepository.Read<atlas.Models.QuestionnaireInstances>()
                .FirstOrDefaultAsync(instance => instance.Id == instanceId);

            // Only assignments already stored for these questions on this instance are loaded;
            // they keep a repeat call from re-adding and re-emailing the same person.
            var existingAssignees = await _atlasDataRepository
                .Read<Atlas.Models.QuestionAssignee>()
                .Where(assignment =>
                    assignment.InstanceId == instanceId &&
                    questionIdsFlat.Contains(assignment.QuestionId))
                .ToListAsync();

            var questions = await this._atlasDataRepository
                .Read<Atlas.Models.Question>()
                .Where(question => questionIdsFlat.Contains(question.Id))
                .ToListAsync();

            // Tenant and creator on the new rows are the caller's, not the assignees'.
            int userTennantId = await _userService.GetUserTenantByUserName(_requestContext.UserName);

            var currentUser = await _userService.GetUserByUserName(this._requestContext.UserName);

            foreach (var assignment in assignments)
            {
                foreach (var assignee in assignment.AssigneeIds)
                {
                    // Example: if user 5 already holds question 12 on this instance, the pair (12,
                    // 5) is skipped and gets no email, while user 6 on the same question is added.
                    if (existingAssignees.FirstOrDefault(e => e.AssigneeId == assignee && e.QuestionId == assignment.QuestionId) == null)
                    {
                        var currentAssignees = new Atlas.Models.QuestionAssignee
                        {
                            AssigneeId = assignee,
                            QuestionId = assignment.QuestionId,
                            InstanceId = instanceId,
                            IsPublic = false,
                            DateCreated = DateTime.UtcNow,
                            DateLastUpdated = DateTime.UtcNow,
                            TenantsId = userTennantId,
                            CreatedById = currentUser.Id,
                            LastUpdatedById = currentUser.Id,
                        };

                        assignees.Add(currentAssignees);
                    }
                }
            }
            // Only the new rows are saved and emailed; existing assignments are left untouched.
            await _atlasDataRepository.AddOrUpdate<Atlas.Models.QuestionAssignee>(assignees);
            // Distinct keeps the user query small when one person receives several questions.
            var assigneeIds = assignees.Select(x => x.AssigneeId).Distinct().ToList();
            var users = await this._atlasDataRepository.GetDbContext().AtlasUser
                .Where(user => assigneeIds.Contains(user.Id))
                .ToListAsync();
            var statusMessages = new List<string>();
            // Assignees is a list of Atlas.Models.QuestionAssignee
            // Get list status
            foreach (var assignment in assignees)
            {
                var user = users.FirstOrDefault(u => u.Id == assignment.AssigneeId);
                var question = questions.FirstOrDefault(q => q.Id == assignment.QuestionId);
                // A found user without an email address is skipped silently; a missing user or
                // question stops the loop with an exception, after earlier emails may already have
                // been sent.
                if (user != null && question != null && user.Email != null)
                {
                    var emailStatus = await SendQuestionAssignmentEmail(assignment, user, instance, question, user.Email);
                    // Results equal to the shared success message are dropped, so the caller sees
                    // only failures.
                    if (emailStatus != EmailSentSuccessfullyMessage)
                    {
                        statusMessages.Add(emailStatus);
                    }
                }
                else if (user == null || question == null)
                {
                    throw new Exception("User not found for question assignment email.");
                }
            }

            return statusMessages;
        }

        /// <summary>
        /// Returns the caller's answerable instances within their tenant: either every public
        /// instance or the requested ids, after per-instance access checks, with the caller's
        /// answers bound and any global re-indexing question given a page of reference records.
        /// </summary>
        public async Task<List<QuestionnaireInstances>> GetInstancesForAnsweringByUser(QuestionnaireInstanceModel model)
        {
            // These id lists scope the later queries to questionnaires and questions visible
            // through the repository's Read.
            var questionnaires = await _atlasDataRepository.Read<Questionnaires>().Select(e => e.Id).ToListAsync();
            var questionIds = await _atlasDataRepository.Read<Question>().Where(e => questionnaires.Contains(e.QuestionnairesId.Value)).Select(e => e.Id).ToListAsync();
            var user = _requestContext.UserName;
            var tId = await _userService.GetUserTenantByUserName(user);
            // A requested tenant other than the caller's own is refused outright; a null TenantsId
            // falls back to the caller's tenant.
            if (model.TenantsId.HasValue && model.TenantsId.Value != tId)
                throw new UnauthorizedAccessException("This user doesn't have rights to view or work with questionnaires of the specified tenant");

            var instances = new List<QuestionnaireInstances>();
            // Without explicit ids, only public instances are listed, sorted by SortOrder; with
            // ids, any access type is fetched unsorted and left to the checks below.
            if (model.InstanceIds == null || !model.InstanceIds.Any())
            {
                instances = await _atlasDataRepository.Read<QuestionnaireInstances>()
                    .Where(e => e.UserAccessType == QuestionAccessTypes.Public && e.TenantsId == tId && questionnaires.Contains(e.QuestionnairesId))
                    .OrderBy(x => x.SortOrder)
                    .Include(x => x.Questionnaire)
                       .ThenInclude(q => q.Questions!)
                       .ThenInclude(q => q.PossibleAnswers)
                    .Include(x => x.Questionnaire)
                       .ThenInclude(q => q.Questions!)
                       .ThenInclude(q => q.Answers)
                    .ToListAsync();
            }
            else
            {
                instances = await _atlasDataRepository.Read<QuestionnaireInstances>()
                .Where(e => e.TenantsId == tId && questionnaires.Contains(e.QuestionnairesId) && model.InstanceIds.Contains(e.Id))
                .Include(x => x.Questionnaire)
                   .ThenInclude(q => q.Questions!)
                   .ThenInclude(q => q.PossibleAnswers)
                .Include(x => x.Questionnaire)
                   .ThenInclude(q => q.Questions!)
                   .ThenInclude(q => q.Answers)
                .ToListAsync();
            }

            // An empty result is treated as an error rather than returned as an empty list.
            if (instances == null || instances.Count == 0)
                throw new InvalidOperationException($"Unable to find questionnaire instance by the specified id's { (string.Join(",", instances)) }");

            var answers = new List<Atlas.Models.QuestionnaireAnswers>();
            foreach (var instance in instances)
            {
                // Public instances need no check, and access types not listed here also pass
                // through without one.
                switch (instance.UserAccessType)
                {
                    case QuestionAccessTypes.Public:
                        //public questionnaires - just need to ensure answers are from this user

                        break;
                    // Group membership is matched on the user name, not a numeric id.
                    case QuestionAccessTypes.Group:
                        //group questionnaire - ensure user is in this group
                        var groupMembership = await _atlasDataRepository.Read<QuestionGroupMembership>()
                            .Where(g => g.AccessGroupId == instance.UserAccessGroupId && g.UserId == user).FirstOrDefaultAsync();
                        if (groupMembership == null)
                            throw new UnauthorizedAccessException("This user doesn't have rights to view or work with this questionnaire");

                        break;
                    // Only an open assignment (Completed not true) grants access; the newest is
                    // fetched, but only its existence matters.
                    case QuestionAccessTypes.Assigned:
                        //assigned - make sure the question answer is from the right user.
                        var assignedAnswers = await _atlasDataRepository.Read<QuestionnaireAssignedInstance>()
                                                        .Where(e => e.UserId == user && instance.Id == e.QuestionnaireInstanceId && e.Completed != true)
                                                        .OrderByDescending(e => e.CreatedAt)
                                                        .FirstOrDefaultAsync();

                        if (assignedAnswers == null)
                            throw new System.UnauthorizedAccessException("The assigned based questionnaire was not assigned to this user.");

                        break;
                }

                // Answers are limited to the caller's own, so on a shared public instance other
                // users' answers are never bound.
                var instanceAnswer = await _atlasDataRepository.Read<Atlas.Models.QuestionnaireAnswers>()
                            .Where(e => questionIds.Contains(e.QuestionId) && e.QuestionnaireInstanceId == instance.Id && e.CreatedBy == user)
                            .Include(x => x.Answers)
                            .ToListAsync();


                if (instanceAnswer != null && instanceAnswer != null)
                {
                    answers.AddRange(instanceAnswer);
                }
            }

            if (answers != null && answers.Any())
            {
                foreach (var instance in instances)
                {
                    // Each instance is handed the whole combined answer list, not just the answers
                    // gathered for that instance.
                    atlas.Models.QuestionnaireInstances.BindAnswersToInstance(instance,
                                                                             answers);

                }
            }
            // Records from every re-indexing question across all instances are merged, while the
            // paging fields and the target question come from the last one that returned a model.
            GlobalReIndexingModel globalReIndexing = new GlobalReIndexingModel();
            GlobalReIndexing? reIndexingQuestion = null;
            foreach (var instance in instances)
            {
                if (instance.Questionnaire.Questions != null)
                {
                    foreach (var question in instance.Questionnaire.Questions)
                    {
                        if (question is GlobalReIndexing)
                        {
                            GlobalReIndexingModel? model1 = await GetRecordsForEndpointBasedOnIndexingRule((GlobalReIndexing)question, instance.Id);
                            if (model1 != null)
                            {
                                reIndexingQuestion = (GlobalReIndexing)question;
                                globalReIndexing.CurrentPage = model1.CurrentPage;
                                globalReIndexing.PageSize = model1.PageSize;
                                globalReIndexing.Records.AddRange(model1.Records);
                                globalReIndexing.TotalItems = model1.TotalItems;
                                globalReIndexing.TotalPages = model1.TotalPages;
                            }
                        }
                    }
                }
            }
            // Merged records are de-duplicated by Id, keeping the first occurrence, then paged by
            // the request: Page 2 with PageSize 10 skips 10 and takes the next 10, and Page 1
            // skips none.
            if (globalReIndexing.Records.Any() && globalReIndexing.CurrentPage>0)
            {
                var filteredRecords = globalReIndexing.Records.GroupBy(l => l.Id)
                              .Select(l => l.First())
                              .Skip((model.Page - 1) * model.PageSize)
                              .Take(model.PageSize)
                              .ToList();
                // Only the last matched question receives the page; reIndexingQuestion is set here
                // because any record came from a model that also set it.
                reIndexingQuestion!.PopulatedReferenceResponses = filteredRecords;
            }
           

            // Instances are returned even when no answers or re-indexing records were found.
            return instances;
        }
    }
}
