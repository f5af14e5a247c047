namespace atlas.Helpers
{
    /// <summary>
    /// How a workflow step runs (workflowInstanceSteps.ExecutionType, workflowTemplateSteps.ExecutionType).
    /// </summary>
    public static class WorkflowExecutionTypes
    {
        public const string Sequential = "Sequential";
    }
}
