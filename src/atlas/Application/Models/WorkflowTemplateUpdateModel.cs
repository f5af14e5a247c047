namespace Atlas.Application.Models
{
    public class WorkflowTemplateUpdateModel
    {
        public string AtlasModule { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string ServiceLevelAgreement { get; set; }
        public string Status { get; set; }
    }
}
