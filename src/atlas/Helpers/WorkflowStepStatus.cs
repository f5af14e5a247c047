namespace atlas.Helpers
{
    /// <summary>
    /// The status of one step of a workflow instance as the workflow engine moves it along (workflowInstanceSteps.Status).
    /// </summary>
    public static class WorkflowStepStatus
    {
        public const string Pending = "Pending";
        public const string Started = "Started";
        public const string Notified = "Notified";
        public const string Submitted = "Submitted";
        public const string Approved = "Approved";
        public const string Rejected = "Rejected";
        public const string Complete = "Complete";
        public const string Cancelled = "Cancelled";
    }
}
