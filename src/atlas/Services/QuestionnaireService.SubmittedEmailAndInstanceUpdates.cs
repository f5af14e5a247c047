/*
 * Sends a submission notice to a questionnaire's owner, and brings the in-progress instances of a
 * questionnaire in line with its current template. SendSubmittedEmail loads the parent
 * questionnaire with its owner, writes a body that names the assignee when that user is found, and
 * passes an Email record to the email service, returning that service's string result.
 * UpdateQuestionnaireInstances loads the template, its in-progress instances and its questions,
 * then merges each instance's JSON question list with the template questions by matching QIndex.
 * It also copies template-level settings onto each instance, saves every instance in one call and
 * maps the instances to view models.
 */
using atlas.Helpers;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading.Tasks;
using Atlas.Models;
using Microsoft.AspNetCore.Identity;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Newtonsoft.Json;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class QuestionnaireService
    {
		/// <summary>
		/// A null model throws, but a missing owner email only returns the message "Email not
		/// found.", so callers get either that text or whatever Send returns.
		/// </summary>
		public async Task<string> SendSubmittedEmail(QuestionnaireInstances? model, string link)
		{
			if (model == null)
			{
				throw new ArgumentNullException(nameof(model));
			}

			// The owner is included so that its Email loads in the same query; the entity is not
			// tracked because it is only read.
			var questionnaires = await _atlasDbContext.Questionnaires
				.AsNoTracking()
				.Include(x => x.Owner)
				.FirstOrDefaultAsync(x => x.Id == model.ParentQuestionnaireId);

			// The null-conditional chain covers both a missing questionnaire and a questionnaire
			// with no owner.
			if (questionnaires?.Owner?.Email == null)
			{
				return "Email not found.";
			}

			var email = questionnaires.Owner.Email;
			var emailSubject = "Questionnaire '" + model.Title + "' Submitted";
			
			var user = await _userService.GetUserById(model.AssigneeId);
			
			StringBuilder body = new StringBuilder();
			// When the assignee lookup returns null, the body omits the submitter's name.
			if (user != null)
			{
				body.AppendLine($"Questionnaire '{model.Title}' has been submitted for review by {user.FirstName} {user.LastName}. <br><br>" );
			}
			else
			{
				body.AppendLine($"Questionnaire '{model.Title}' has been submitted for review. <br><br>");
			}
			
			// Visible line breaks come from the br tags; the newlines added by AppendLine do not
			// show when the body is rendered as HTML.
			body.AppendLine("You may access the questionnaire using the link below: <br><br>");
			body.AppendLine($"URL: {link} <br><br>");

			// Either lookup may return null, which leaves CreatedById, LastUpdatedById and
			// EmailSenderId null, while From still takes model.CreatedById directly.
			var createdBy = await _userService.GetUserById(model.CreatedById);
			var lastUpdatedBy = await _userService.GetUserById(model.LastUpdatedById);

			var emailModel = new Email
			{
				CreatedById = createdBy?.Id,
				DateCreated = model.DateCreated,
				LastUpdatedById = lastUpdatedBy?.Id,
				IsPublic = model.IsPublic,
				From = model.CreatedById,
				To = email,
				CC = null,
				Subject = emailSubject,
				Body = body.ToString(),
				DateSent = DateTime.UtcNow,
				EmailSenderId = createdBy?.Id,
				TenantsId = model.TenantsId,
				DateLastUpdated = model.DateLastUpdated
			};

			return await _emailService.Send(emailModel, "");
		}
		
		/// <summary>
		/// Throws ArgumentException when the template or any in-progress instance is missing, so
		/// nothing is saved in those cases.
		/// </summary>
		public async Task<List<QuestionnaireInstanceViewModel>> UpdateQuestionnaireInstances(int questionnaireId)
        {
            var targetQuestionnaire = await _atlasDataRepository.Read<Questionnaires>()
                .FirstOrDefaultAsync(x => x.Id == questionnaireId);

            if (targetQuestionnaire == null)
            {
                throw new ArgumentException($"Unable to find questionnaire ID {questionnaireId}");
            }

            // Only InProgress instances are read, so instances in any other state keep their JSON
            // as it is. AsSplitQuery loads Assignees in a separate SQL query instead of a join.
            var assignedQuestionnaires = await _atlasDataRepository.Read<QuestionnaireInstances>()
                .Include(instance => instance.Assignees)
                .Where(x => x.ParentQuestionnaireId == questionnaireId && x.InstanceState == QuestionnaireInstanceState.InProgress)
                .AsSplitQuery()
                .ToListAsync();

            if (!assignedQuestionnaires.Any())
            {
                throw new ArgumentException($"No assigned questionnaires found for questionnaire ID {questionnaireId}");
            }
            
            var questions = await _atlasDataRepository.Read<Question>()
                .Where(x => x.ParentQuestionnaireId == questionnaireId).ToListAsync();

            foreach (var assignedQuestionnaire in assignedQuestionnaires)
            {
                // An empty string aborts the whole update before anything is saved. A null
                // JsonData skips the merge for that instance, but the instance is still passed to
                // AddOrUpdate.
                if (assignedQuestionnaire.JsonData == "")
                {
                    throw new ArgumentException($"No information found for questionnaire ID {questionnaireId}");
                }
                
                if (assignedQuestionnaire.JsonData != null)
                {
                    // If the stored JSON is the literal null, the result is null and the check
                    // below throws.
                    var questionnaireJsonTarget = JsonConvert.DeserializeObject<List<QuestionCreateModel>>(assignedQuestionnaire.JsonData);

                    if (questionnaireJsonTarget == null)
                    {
                        throw new ArgumentException($"No questions found for questionnaire ID {questionnaireId}");
                    }

                    // Iterate over each question and update the JsonData
                    foreach (var question in questions)
                    {
                        // Find the corresponding question in the JSON data
                        var existingQuestion = questionnaireJsonTarget.Find(q => q.QIndex == question.QIndex);
                        // A template question with no entry of the same QIndex gets a fresh UUID
                        // on the template entity before it is mapped and appended.
                        if (existingQuestion == null)
                        {
                            question.UUID = Guid.NewGuid().ToString();
                            questionnaireJsonTarget.Add(new QuestionCreateModel().MapFrom(question));
                        }
                        else
                        {
                            // Computes the QIndex values present in the instance but absent from
                            // the template. When there are any, the stale entries are dropped, and
                            // this question's fields are copied below like every other match.
                            var removedQuestions = questionnaireJsonTarget.Select(x => x.QIndex)
                                .Except(questions.Select(x => x.QIndex)).ToList();

                            // For example, with template QIndex values {1,2} and instance values
                            // {1,3}: matching question 1 removes entry 3, then question 2 finds no
                            // match and is appended, which leaves {1,2}. Later matches find
                            // nothing left to remove.
                            if (removedQuestions.Any())
                            {
                                foreach (var removedQuestion in removedQuestions)
                                {
                                    var toRemove = questionnaireJsonTarget.Find(x => x.QIndex == removedQuestion);
                                    if (toRemove != null)
                                    {
                                        questionnaireJsonTarget.Remove(toRemove);
                                    }
                                }
                            }
                            
                            // Template fields overwrite the instance copy, but Response is left
                            // alone here, so existing answers survive.
                            existingQuestion.Prompt = question.Prompt;
                            existingQuestion.StaticAnswerOptions = question.StaticAnswerOptions;
                            existingQuestion.Section = question.Section;
                            existingQuestion.SectionIndex = question.SectionIndex;
                            existingQuestion.AskQuestion = question.AskQuestion;
                            existingQuestion.UploadEnabled = question.UploadEnabled;
                            existingQuestion.Required = question.Required;
                            existingQuestion.QUID = question.QUID;
                            existingQuestion.MaxScore = question.MaxScore;
                            existingQuestion.ResponseScore = question.ResponseScore;

                            // When the type changes, Response is kept only if
                            // IsQuestionTypeCompatible reports the old and new types compatible;
                            // otherwise it is emptied before the new type is stored.
                            if (question.QuestionType != existingQuestion.QuestionType)
                            {
                                if (!IsQuestionTypeCompatible(existingQuestion.QuestionType, question.QuestionType))
                                {
                                    existingQuestion.Response = string.Empty;
                                }

                                existingQuestion.QuestionType = question.QuestionType;
                            }
                        }
                    }

                    // These template-level settings overwrite each merged instance so that it
                    // matches the current template.
                    if (targetQuestionnaire != null) assignedQuestionnaire.LoginRequired = targetQuestionnaire.LoginRequired;
                    if (targetQuestionnaire != null)
                        assignedQuestionnaire.EnableQuestionAssignment = targetQuestionnaire.EnableQuestionAssignment;
                    // Serialize the updated question list back to JSON and update the database
                    assignedQuestionnaire.JsonData = JsonConvert.SerializeObject(questionnaireJsonTarget);
                    if (targetQuestionnaire != null) assignedQuestionnaire.Rules = targetQuestionnaire.Rules;
                    if (targetQuestionnaire != null) assignedQuestionnaire.Sections = targetQuestionnaire.Sections;
                    if (targetQuestionnaire != null) assignedQuestionnaire.Title = targetQuestionnaire.Title;
                }
            }
            
            // A single AddOrUpdate call persists all loaded instances, and it runs only after
            // every instance has been merged without throwing.
            await _atlasDataRepository.AddOrUpdate<QuestionnaireInstances>(assignedQuestionnaires);
            // The view models follow the order in which the instances were loaded.
            return assignedQuestionnaires.Select(x => new QuestionnaireInstanceViewModel().MapFrom(x)).ToList();
        }
    }
}
