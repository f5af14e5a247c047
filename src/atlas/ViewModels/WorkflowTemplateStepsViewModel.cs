namespace atlas.ViewModels
{
    /// <summary>
    /// A step of a workflow template, with its group and template.
    /// </summary>
    public class WorkflowTemplateStepsViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public string ActionType { get; set; }
        public string ExecutionType { get; set; }
        public string StepType { get; set; }
        public int? WorkflowTemplateId { get; set; }
        public int? GroupsId { get; set; }
        public string AssignedToId { get; set; }
        public int? FunctionalRoleId { get; set; }
        public bool IsPublic { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public GroupsViewModel Groups { get; set; }
        public WorkflowTemplateViewModel WorkflowTemplate { get; set; }
    }
}
