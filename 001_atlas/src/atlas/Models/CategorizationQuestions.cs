namespace atlas.Models
{
    public partial class CategorizationQuestions
    {
        public int Id { get; set; }
    }
}
