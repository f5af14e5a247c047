namespace Atlas.Application.Models
{
    public class WayfinderTemplateCreateModel
    {
        public string Description { get; set; }
        public string DisplayTitle { get; set; }
        public string Module { get; set; }
        public string OwnerId { get; set; }
        public List<WayfinderStageCreateModel> Stages { get; set; }
        public string Status { get; set; }
    }
}
