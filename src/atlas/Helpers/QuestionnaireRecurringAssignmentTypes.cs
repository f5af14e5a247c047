namespace atlas.Helpers
{
    /// <summary>
    /// How often a recurring questionnaire assignment is sent (QuestionnaireRecurringAssignment.Recurrence).
    /// </summary>
    public static class QuestionnaireRecurringAssignmentTypes
    {
        public const string Weekly = nameof(Weekly);
        public const string Monthly = nameof(Monthly);
        public const string Quarterly = nameof(Quarterly);
        public const string Yearly = nameof(Yearly);
        /// <summary>
        /// The name the questionnaire controller gives the yearly recurrence; the same stored value.
        /// </summary>
        public const string Annually = Yearly;
    }
}
