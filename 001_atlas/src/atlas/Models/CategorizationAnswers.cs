namespace atlas.Models
{
    public partial class CategorizationAnswers
    {
        public int Id { get; set; }
    }
}
