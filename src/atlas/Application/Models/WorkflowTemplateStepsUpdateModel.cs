namespace Atlas.Application.Models
{
    public class WorkflowTemplateStepsUpdateModel : WorkflowTemplateStepsBaseModel
    {
        public string ExecutionType { get; set; }
        public int Id { get; set; }
        public int Order { get; set; }
        public int WorkflowTemplateId { get; set; }
    }
}
