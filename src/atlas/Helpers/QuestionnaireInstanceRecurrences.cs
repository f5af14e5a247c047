namespace atlas.Helpers
{
    /// <summary>
    /// The recurrence stored on a questionnaire instance (QuestionnaireInstances.Recurrence) when none is given.
    /// </summary>
    public static class QuestionnaireInstanceRecurrences
    {
        public const string None = nameof(None);
    }
}
