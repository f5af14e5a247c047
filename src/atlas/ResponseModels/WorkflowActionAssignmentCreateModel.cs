namespace Atlas.ResponseModels
{
    public class WorkflowActionAssignmentCreateModel
    {
        public string Days { get; set; }
        public int? ExtensionId { get; set; }
        public int? RecordId { get; set; }
        public string RecordModule { get; set; }
        public string RecordTitle { get; set; }
        public string Value { get; set; }
        public int? WorkflowTemplateId { get; set; }
        public int? workflowInstanceId { get; set; }
    }
}
