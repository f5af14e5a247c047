using atlas.Models;
namespace Atlas.Application.Models
{
    public class WorkflowInstanceUpdateModel
    {
        public string AtlasModule { get; set; }
        public comments Comments { get; set; }
        public string CurrentStep { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string OwnerId { get; set; }
        public string Status { get; set; }
    }
}
