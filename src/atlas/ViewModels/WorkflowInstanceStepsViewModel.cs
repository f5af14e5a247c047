namespace atlas.ViewModels
{
    /// <summary>
    /// A step of a running workflow, with its group and workflow.
    /// </summary>
    public class WorkflowInstanceStepsViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public string ActionType { get; set; }
        public string ExecutionType { get; set; }
        public string StepType { get; set; }
        public string Status { get; set; }
        public string Comments { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int WorkflowInstanceId { get; set; }
        public int? GroupsId { get; set; }
        public string AssignedTo { get; set; }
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
        public WorkflowInstanceViewModel WorkflowInstance { get; set; }
    }
}
