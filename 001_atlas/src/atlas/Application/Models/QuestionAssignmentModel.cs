namespace Atlas.Application.Models
{
    public class QuestionAssignmentModel
    {
        public string AssigneeIds { get; set; }
        public int QuestionId { get; set; }
    }
}
