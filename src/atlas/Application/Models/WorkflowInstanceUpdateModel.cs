namespace Atlas.Application.Models
{
    public class WorkflowInstanceUpdateModel
    {
        public string AtlasModule { get; set; }
        public string Comments { get; set; }
        public int CurrentStep { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string OwnerId { get; set; }
        public string Status { get; set; }
    }
}
