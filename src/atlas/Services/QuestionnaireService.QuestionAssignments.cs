using atlas.Models;
using Atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    /// <summary>
    /// The lookups and emails AssignQuestions (QuestionnaireService.InstancesAndAssignments) hands its work to.
    /// </summary>
    public partial class QuestionnaireService
    {
        /// <summary>
        /// The questions of the questionnaire with this UUID.
        /// </summary>
        private async Task<List<Question>> GetQuestionnaireQuestions(string questionnaireUuid)
        {
            var questionnaireIds = _atlasDataRepository.Read<Questionnaires>()
                .Where(questionnaire => questionnaire.UUID == questionnaireUuid)
                .Select(questionnaire => questionnaire.Id);

            return await _atlasDataRepository.Read<Question>()
                .Where(question => questionnaireIds.Contains(question.ParentQuestionnaireId))
                .ToListAsync();
        }

        /// <summary>
        /// The question assignments already stored on an instance, one entry per assignee.
        /// </summary>
        private async Task<List<(string AssigneeId, List<QuestionAssignee> ParentQuestionAssignments)>> GetMultipleInstanceAssignments(int instanceId)
        {
            var assignments = await _atlasDataRepository.Read<QuestionAssignee>()
                .Where(assignment => assignment.InstanceId == instanceId)
                .ToListAsync();

            return assignments
                .GroupBy(assignment => assignment.AssigneeId)
                .Select(group => (group.Key, group.ToList()))
                .ToList();
        }

        /// <summary>
        /// Sends each new assignee the question assignment email; returns a message for each one that failed.
        /// </summary>
        private async Task<List<string>> SendEmailsForAssignments(QuestionnaireInstances instance, List<QuestionAssignee> newAssignments, List<Question> questions, List<atlasUser> assignees)
        {
            var creator = await _userService.GetUserById(instance.CreatedById);
            var emailFailuresList = new List<string>();

            foreach (var assignment in newAssignments)
            {
                // Assignees not on the instance before this call are not among the users handed in.
                var user = assignees.FirstOrDefault(u => u.Id == assignment.AssigneeId) ?? await _userService.GetUserById(assignment.AssigneeId);
                var question = questions.FirstOrDefault(q => q.Id == assignment.QuestionId);

                if (user?.Email == null || question == null)
                {
                    emailFailuresList.Add($"Question {assignment.QuestionId} was assigned, but no email address was found for assignee '{assignment.AssigneeId}'");
                    continue;
                }

                var emailResult = await SendQuestionAssignmentEmail(assignment, creator, instance, question, user.Email);
                if (emailResult != EmailSentSuccessfullyMessage)
                {
                    emailFailuresList.Add($"Question {assignment.QuestionId} was assigned, but the email to '{user.Email}' failed to send");
                }
            }

            return emailFailuresList;
        }
    }
}
