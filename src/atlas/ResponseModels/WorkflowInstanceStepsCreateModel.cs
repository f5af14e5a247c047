namespace Atlas.ResponseModels
{
    public class WorkflowInstanceStepsCreateModel : WorkflowInstanceStepsBaseModel
    {
        public string Comments { get; set; }
        public DateTime? EndDate { get; set; }
        public string ExecutionType { get; set; }
        public int Order { get; set; }
        public DateTime? StartDate { get; set; }
        public string Status { get; set; }
        public int WorkflowInstanceId { get; set; }
    }
}
