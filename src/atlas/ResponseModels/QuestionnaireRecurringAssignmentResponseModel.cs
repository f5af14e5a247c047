using atlas.Models;

namespace Atlas.ResponseModels
{
    public class QuestionnaireRecurringAssignmentResponseModel
    {
        public string Email { get; set; }
        public int Id { get; set; }
        public DateTime LastSent { get; set; }
        public DateTime? NextSend { get; set; }
        public int? QuestionnaireId { get; set; }
        public string Recurrence { get; set; }
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Copies the stored assignment's columns; NextSend is left for the caller to work out.
        /// </summary>
        public QuestionnaireRecurringAssignmentResponseModel MapFrom(QuestionnaireRecurringAssignment model)
        {
            return new QuestionnaireRecurringAssignmentResponseModel
            {
                Id = model.Id,
                Email = model.Email,
                StartDate = model.StartDate,
                Recurrence = model.Recurrence,
                QuestionnaireId = model.QuestionnaireId,
                LastSent = model.LastSent
            };
        }
    }
}
