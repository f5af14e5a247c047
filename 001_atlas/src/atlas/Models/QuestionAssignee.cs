namespace Atlas.Models
{
    public partial class QuestionAssignee
    {
        public int Id { get; set; }
    }
}
