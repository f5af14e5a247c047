namespace atlas.Helpers
{
    /// <summary>
    /// The status of a workflow instance (workflowInstance.Status).
    /// </summary>
    public static class WorkflowInstanceStatus
    {
        public const string New = "New";
        public const string Active = "Active";
        public const string Complete = "Complete";
        public const string Rejected = "Rejected";
        public const string Archived = "Archived";
    }
}
