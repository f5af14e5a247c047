/*
 * Bundles an instance, its parsed questions, a completion percentage, an access code and an
 * optional previous response. Instance, Questions and AccessCode start non-null, and
 * PreviousResponse starts null.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class QuestionnaireInstanceResponseViewModel
    {
        public QuestionnaireInstanceViewModel Instance { get; set; } = new QuestionnaireInstanceViewModel();
        public List<QuestionParseModel>? Questions { get; set; } = new List<QuestionParseModel>();
        public int PercentComplete { get; set; }
        public string AccessCode { get; set; } = "";
        public QuestionnaireInstanceViewModel? PreviousResponse { get; set; }
    }
}
