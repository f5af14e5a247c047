namespace atlas.Models
{
    public partial class QuestionnaireHistoryEntry
    {
        public int Id { get; set; }
    }
}
