using atlas.Helpers;
using atlas.Models;
using atlas.ViewModels;

namespace Atlas.ResponseModels
{
    /// <summary>
    /// One saved answer set of a questionnaire instance, as the response export lists it: the entry's
    /// id, state and dates, and its questions with their answers (set by the caller).
    /// </summary>
    public class QuestionnaireHistoryEntryParseModel
    {
        public DateTime DateLastUpdated { get; set; }
        public QuestionnaireInstanceState Discriminator { get; set; }
        public int Id { get; set; }
        public bool LoginRequired { get; set; }
        public List<QuestionParseModel> Questions { get; set; }

        /// <summary>
        /// Takes the entry's id, login flag, last update and state; returns this model.
        /// </summary>
        public QuestionnaireHistoryEntryParseModel FromQuestionnaireHistoryEntry(QuestionnaireHistoryEntry entry)
        {
            Id = entry.Id;
            LoginRequired = entry.LoginRequired;
            DateLastUpdated = entry.DateLastUpdated;
            Discriminator = entry.Discriminator;
            return this;
        }
    }
}
