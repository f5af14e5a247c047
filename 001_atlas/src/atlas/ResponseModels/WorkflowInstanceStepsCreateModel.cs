namespace Atlas.ResponseModels
{
    public class WorkflowInstanceStepsCreateModel
    {
        public string ActionType { get; set; }
        public string AssignedToId { get; set; }
        public string Comments { get; set; }
        public DateTime? EndDate { get; set; }
        public string ExecutionType { get; set; }
        public int? FunctionalRoleId { get; set; }
        public int? GroupsId { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public DateTime? StartDate { get; set; }
        public string Status { get; set; }
        public string StepType { get; set; }
        public int? WorkflowInstanceId { get; set; }
    }
}
