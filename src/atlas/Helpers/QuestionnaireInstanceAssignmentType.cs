namespace atlas.Helpers
{
    /// <summary>
    /// How a questionnaire instance was assigned.
    /// </summary>
    public enum QuestionnaireInstanceAssignmentType
    {
        Invalid,
        User,
        Email,
        Recurring
    }
}
