namespace Atlas.ResponseModels
{
    public class WorkflowInstanceStepsUpdateModel : WorkflowInstanceStepsBaseModel
    {
        public string ExecutionType { get; set; }
        public int Id { get; set; }
        public int Order { get; set; }
        public string Status { get; set; }
    }
}
