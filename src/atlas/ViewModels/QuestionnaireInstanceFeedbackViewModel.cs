/*
 * Bundles an instance with its parsed questions, a completion percentage and an access code. The
 * constructor starts Questions as an empty list, while Instance stays null until assigned.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class QuestionnaireInstanceFeedbackViewModel
    {
        public QuestionnaireInstanceFeedbackViewModel()
        {
            Questions = new List<QuestionParseModel>();
        }
        public QuestionnaireInstanceViewModel Instance { get; set; }
        public List<QuestionParseModel>? Questions { get; set; }
        public int percentComplete { get; set; }
        public string AccessCode { get; set; } = string.Empty ;

    }
}
