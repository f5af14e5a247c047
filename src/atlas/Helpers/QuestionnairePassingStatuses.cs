namespace atlas.Helpers
{
    /// <summary>
    /// The outcome a questionnaire instance shows for its state.
    /// </summary>
    public enum QuestionnairePassingStatuses
    {
        Incomplete,
        Submitted,
        Accepted,
        Rejected,
        Fail
    }
}
