/*
 * One questionnaire history entry; every value but Id stays a string, even LoginRequired and
 * Questions.
 */
namespace Atlas.ResponseModels
{
    public class QuestionnaireHistoryEntryParseModel
    {
        public string DateLastUpdated { get; set; }
        public string Discriminator { get; set; }
        public int Id { get; set; }
        public string LoginRequired { get; set; }
        public string Questions { get; set; }
    }
}
