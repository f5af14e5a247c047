namespace atlas.Models
{
    /// <summary>
    /// A row of the workflow templates' service-level analytics (WorkflowTemplatesController.Analytics):
    /// a template with the count and the average, shortest and longest duration of its completed
    /// instances. Read by SQL, not a table.
    /// </summary>
    public class WorkflowSLA
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ServiceLevelAgreement { get; set; }
        public int InstanceCount { get; set; }
        public decimal? AverageDuration { get; set; }
        public decimal? MinDuration { get; set; }
        public decimal? MaxDuration { get; set; }
    }
}
