namespace atlas.Helpers
{
    /// <summary>
    /// The action types of the workflow steps the workflow service adds around a template's own steps
    /// (workflowInstanceSteps.ActionType); a template step keeps its own action type ("Approval", "Manager" …).
    /// </summary>
    public static class WorkflowActionTypes
    {
        public const string Prepare = "Prepare";
        public const string Notification = "Notification";
        public const string End = "End";
    }
}
