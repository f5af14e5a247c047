namespace Atlas.Application.Models
{
    public class WorkflowTemplateCreateModel
    {
        public string AtlasModule { get; set; }
        public string Name { get; set; }
        public string ServiceLevelAgreement { get; set; }
        public string Status { get; set; }
    }
}
