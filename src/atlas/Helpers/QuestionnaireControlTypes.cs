namespace atlas.Helpers
{
    /// <summary>
    /// The prefix of a question's control number ("&lt;type&gt;-&lt;position&gt;"); 0 is left for a
    /// questionnaire of no category.
    /// </summary>
    public enum QuestionnaireControlTypes
    {
        Aspire = 1,
        SelfAdministered = 2
    }
}
