namespace Atlas.Application.Models
{
    public class WorkflowTemplateStepsUpdateModel
    {
        public string ActionType { get; set; }
        public string AssignedToId { get; set; }
        public string ExecutionType { get; set; }
        public int? FunctionalRoleId { get; set; }
        public int? GroupsId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public string StepType { get; set; }
        public int? WorkflowTemplateId { get; set; }
    }
}
