namespace atlas.ViewModels
{
    public class QuestionnaireSectionViewModel
    {
        public int QuestionnaireId { get; set; }
        public int Section { get; set; }
        public List<int> Sections { get; set; }
    }
}
