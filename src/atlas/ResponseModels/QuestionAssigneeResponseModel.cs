namespace Atlas.ResponseModels
{
    public class QuestionAssigneeResponseModel
    {
        public string AssigneeId { get; set; }
        public int QuestionId { get; set; }
    }
}
