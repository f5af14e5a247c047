namespace atlas.Helpers
{
    /// <summary>
    /// The categories a questionnaire can have (Questionnaires.Category).
    /// </summary>
    public static class QuestionnaireCategoryTypes
    {
        public const string Assessment = nameof(Assessment);
        public const string SelfAdministered = nameof(SelfAdministered);
    }
}
