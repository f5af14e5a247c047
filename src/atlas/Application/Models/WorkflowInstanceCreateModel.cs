namespace Atlas.Application.Models
{
    public class WorkflowInstanceCreateModel
    {
        public string AtlasModule { get; set; }
        public string Comments { get; set; }
        public int CurrentStep { get; set; }
        public decimal Duration { get; set; }
        public DateTime? EndDate { get; set; }
        public string Name { get; set; }
        public string OwnerId { get; set; }
        public int? ParentId { get; set; }
        public DateTime? StartDate { get; set; }
        public string Status { get; set; }
        public int? WorkflowTemplateId { get; set; }
    }
}
