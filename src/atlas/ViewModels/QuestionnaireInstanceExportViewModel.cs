/*
 * Carries the questionnaire ids to export; the list is null until set.
 */
namespace atlas.ViewModels
{
    public class QuestionnaireInstanceExportViewModel
    {
        public List<int> QuestionnaireIds { get; set; }
    }
}
