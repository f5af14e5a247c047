using atlas.Models;
namespace Atlas.Application.Models
{
    public class QuestionnaireRecurringAssignmentCreateModel
    {
        public string Email { get; set; }
        public int? QuestionnaireId { get; set; }
        public string Recurrence { get; set; }
        public DateTime StartDate { get; set; }
    }
}
