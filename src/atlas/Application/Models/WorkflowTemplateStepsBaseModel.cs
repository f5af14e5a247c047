namespace Atlas.Application.Models
{
    public class WorkflowTemplateStepsBaseModel
    {
        public string ActionType { get; set; }
        public string AssignedToId { get; set; }
        public int? FunctionalRoleId { get; set; }
        public int? GroupsId { get; set; }
        public string Name { get; set; }
        public string StepType { get; set; }
    }
}
