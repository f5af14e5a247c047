namespace Atlas.Application.Models
{
    public class WorkflowTemplateStepsCreateModel : WorkflowTemplateStepsBaseModel
    {
        public string ExecutionType { get; set; }
        public int WorkflowTemplateId { get; set; }
    }
}
