namespace Atlas.ResponseModels
{
    public class QuestionnaireRecurringAssignmentResponseModel
    {
        public string Email { get; set; }
        public int Id { get; set; }
        public DateTime LastSent { get; set; }
        public string NextSend { get; set; }
        public int? QuestionnaireId { get; set; }
        public string Recurrence { get; set; }
        public DateTime? StartDate { get; set; }
    }
}
