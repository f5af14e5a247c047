namespace atlas.Helpers
{
    /// <summary>
    /// The status of a workflow template (workflowTemplate.Status); only active templates start new instances.
    /// </summary>
    public static class WorkflowTemplateStatuses
    {
        public const string Active = "Active";
        public const string Inactive = "Inactive";
    }
}
