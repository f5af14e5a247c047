namespace Atlas.Models
{
    public partial class QuestionnaireAnswers
    {
        public int Id { get; set; }
    }
}
