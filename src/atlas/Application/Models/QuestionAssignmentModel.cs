namespace Atlas.Application.Models
{
    public class QuestionAssignmentModel
    {
        public List<string> AssigneeIds { get; set; }
        public int QuestionId { get; set; }
    }
}
