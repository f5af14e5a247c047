namespace Atlas.Models
{
    public partial class QuestionnaireInstanceAssignee
    {
        public int Id { get; set; }
    }
}
