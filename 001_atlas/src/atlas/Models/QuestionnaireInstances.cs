namespace atlas.Models
{
    public partial class QuestionnaireInstances
    {
        public int Id { get; set; }
    }
}
