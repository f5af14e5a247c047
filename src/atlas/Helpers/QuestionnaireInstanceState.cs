namespace atlas.Helpers
{
    /// <summary>
    /// The state of a questionnaire instance as it moves from assignment to approval (QuestionnaireInstances.InstanceState).
    /// </summary>
    public enum QuestionnaireInstanceState
    {
        NotStarted,
        InProgress,
        Incomplete,
        Submitted,
        SubmittedForFeedback,
        PendingApprovals,
        Completed,
        Accepted,
        Approved,
        Rejected
    }
}
