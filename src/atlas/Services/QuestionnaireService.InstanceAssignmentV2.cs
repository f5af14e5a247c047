/*
 * Turns one assignment request into saved questionnaire instances. Once an assignment type is
 * settled, each requested questionnaire that is active gets its own instance. That instance holds
 * a JSON snapshot of the questionnaire's questions with blank responses, fresh identifiers and
 * codes, and one assignee record per requested assignee. Questionnaires and questions are read in
 * two queries and matched in memory, and all built instances are written in a single AddOrUpdate
 * call. When no active questionnaire is found, or the creator or tenant checks fail, nothing is
 * written and an empty list is returned.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Collections.Generic;
using OneOf;
using atlas.ViewModels;

namespace atlas.Services
{
    /// <summary>
    /// Provides services for managing questionnaires, including creation, retrieval, and assignment operations.
    /// </summary>
    public partial class QuestionnaireService
    {
        /// <summary>
        /// Returns the instances it built, in the order the questionnaire query yielded them; the
        /// list is empty when the guards below skip creation.
        /// </summary>
        public async Task<List<QuestionnaireInstances>> CreateQuestionnaireInstanceAssignmentV2(
            QuestionnaireInstanceModel model)
        {
            // Resolving the assignment type first means an invalid request throws before any
            // database read takes place.
            bool assignmentMethodDetermined = TryGetAssignmentTypeV2(model, out var assignmentType,
                out var reason);
            if (!assignmentMethodDetermined)
            {
                // The resolver's reason text becomes the exception message, so callers see why the
                // request was refused.
                throw new ArgumentException(reason);
            }

            // The resolved type is written back onto the caller's model, so the change is still
            // visible after the call returns.
            model.AssignmentType = assignmentType;
            // A missing recurrence is stored as the literal "None" on every instance rather than
            // left null.
            string recurrence = model.Recurrence ?? "None";
            List<Questionnaires> questionnaires = new List<Questionnaires>();
            List<QuestionnaireInstances> instances = new List<QuestionnaireInstances>();

            // Read corresponding Questionnaires
            if (model.QuestionnaireIds.Count > 0)
            {
                // Inactive questionnaires and unmatched ids drop out here; for example, three ids
                // where one questionnaire is inactive yield two instances.
                questionnaires = await _atlasDataRepository.Read<Questionnaires>()
                    .Where(questionnaire =>
                        model.QuestionnaireIds.Contains(questionnaire.Id) &&
                        questionnaire.Active
                    )
                    .ToListAsync();
            }

            // Read all questions for these questionnaires
            if (questionnaires.Count > 0 && model.CreatedById != null && model.TenantsId >= 0)
            {
                // Questions are filtered only by the requested ids, not by activity, so questions
                // of inactive questionnaires may load but are never used, because the loop visits
                // only the questionnaires read above.
                List<Atlas.Models.Question> questions = await _atlasDataRepository.Read<Atlas.Models.Question>()
                    .Where(question => model.QuestionnaireIds.Contains(question.ParentQuestionnaireId))
                    .ToListAsync();

                // Loop through questionnaires provided
                foreach (var questionnaire in questionnaires)
                {
                    // Get all questions with matching parentquestionnaireid
                    var questionnaireQuestions = questions.Where(x =>
                        x.ParentQuestionnaireId == questionnaire.Id);

                    // Map questionnaire question models
                    List<QuestionCreateModel> questionnaireCreateModel = new List<QuestionCreateModel>();
                    // A questionnaire with no questions still gets an instance whose JSON is an
                    // empty array.
                    foreach (var question in questionnaireQuestions)
                    {
                        // The source question Id is kept while each copy gets a new UUID, so two
                        // instances of one questionnaire share question ids but not UUIDs;
                        // Response starts blank for the assignee to fill.
                        QuestionCreateModel customQuestion = new QuestionCreateModel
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
                        questionnaireCreateModel.Add(customQuestion);
                    }

                    // The questions are stored as JSON text on the instance, so the snapshot is
                    // held separately from the question rows it was copied from.
                    string jsonData = JsonConvert.SerializeObject(questionnaireCreateModel);

                    // Each instance gets its own access code. The Token below comes from a
                    // cryptographic generator whose upper bound is exclusive, so it always falls
                    // between 100000000 and 999999999. New instances also start at Fail with a
                    // score of 0, and fall due 30 days out when no due date is given.
                    string AccessCode = CreateAccessCode();

                    // Create instance
                    QuestionnaireInstances instance = new QuestionnaireInstances
                    {
                        UUID = Guid.NewGuid().ToString(),
                        Title = questionnaire.Title,
                        Rules = questionnaire.Rules,
                        EmailInstructions = model.EmailInstructions,
                        ParentQuestionnaireId = questionnaire.Id,
                        CreatedById = model.CreatedById,
                        DateCreated = DateTime.UtcNow,
                        LastUpdatedById = model.CreatedById,
                        JsonData = jsonData,
                        IsPublic = questionnaire.IsPublic,
                        DueDate = model.DueDate ?? DateTime.UtcNow.AddDays(30), // Default to 30 days from now
                        DateLastUpdated = DateTime.UtcNow,
                        TenantsId = model.TenantsId,
                        ReviewerId = !string.IsNullOrEmpty(model.ReviewerId)
                            ? model.ReviewerId
                            : null,
                        ActiveStatus = true,
                        ParentId = model.ParentId,
                        ParentModule = model.ParentModule,
                        EmailList = model.EmailList,
                        Token = RandomNumberGenerator.GetInt32(100000000, 1000000000),
                        PassingStatus = QuestionnairePassingStatuses.Fail,
                        Recurrence = recurrence,
                        Sections = questionnaire.Sections,
                        LoginRequired = questionnaire.LoginRequired,
                        AccessCode = AccessCode,
                        Score = 0,
                        Grade = "",
                        PreviousResponseId = model.PreviousResponseId,
                        EnableQuestionAssignment = questionnaire.EnableQuestionAssignment
                    };

                    List<QuestionnaireInstanceAssignee> assignees = [];

                    // Instance Assignees
                    foreach (var assignee in model.Assignees)
                    {
                        // Each assignee points at the instance object itself, which has no
                        // database id yet at this stage.
                        var questionnaireAssignee = new QuestionnaireInstanceAssignee
                        {
                            AssigneeId = assignee,
                            Instance = instance,
                            TenantsId = model.TenantsId,
                            CreatedById = model.CreatedById,
                            LastUpdatedById = model.LastUpdatedById,
                            DateCreated = DateTime.UtcNow,
                            DateLastUpdated = DateTime.UtcNow
                        };

                        assignees.Add(questionnaireAssignee);
                    }
                    // With an empty Assignees list the instance is still created, just with no
                    // assignee records.
                    instance.Assignees = assignees;
                    instances.Add(instance);
                }

                // All instances are written in one call after the loop, so an exception while
                // building any one of them means this method saves none.
                await _atlasDataRepository.AddOrUpdate<QuestionnaireInstances>(instances);
            }

            // Callers get the same instance objects that were passed to AddOrUpdate.
            return instances;
        }
    }
}
