namespace atlas.Models
{
    public partial class QuestionnaireRecurringAssignment
    {
        public int Id { get; set; }
    }
}
