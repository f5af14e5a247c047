using atlas.Helpers;
using atlas.Models;

namespace atlas.ViewModels
{
    /// <summary>
    /// A question of a QuestionnaireSection as the editor sends it to bulkUpdate: Id 0 is a new question;
    /// IsDeleted removes a stored one.
    /// </summary>
    public class QuestionnaireSectionQuestion
    {
        public int Id { get; set; }
        public bool? IsDeleted { get; set; }
        public string Prompt { get; set; }
        public string ControlNumber { get; set; }
        public QuestionnaireQuestionTypes QuestionType { get; set; }
        public int Section { get; set; }
        public List<QuestionStaticAnswer> StaticAnswerOptions { get; set; }
        public bool Required { get; set; }
        public bool AskQuestion { get; set; }
        public bool UploadEnabled { get; set; }
        public string Quid { get; set; }
        public int SectionIndex { get; set; }
        public int MaxScore { get; set; }
        public int ResponseScore { get; set; }
        public List<questionControl> Controls { get; set; } = new();
    }
}
