namespace atlas.ViewModels
{
    /// <summary>
    /// One section of a questionnaire as the editor sends it to bulkUpdate: its id and name, its questions,
    /// and whether it was deleted.
    /// </summary>
    public class QuestionnaireSection
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool? IsDeleted { get; set; }
        public List<QuestionnaireSectionQuestion> Questions { get; set; } = new();
    }
}
