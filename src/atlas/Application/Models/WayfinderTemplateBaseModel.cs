namespace Atlas.Application.Models
{
    public class WayfinderTemplateBaseModel
    {
        public string DisplayTitle { get; set; }
        public string Module { get; set; }
        public string OwnerId { get; set; }
        public List<WayfinderStageCreateModel> Stages { get; set; }
        public string Status { get; set; }
    }
}
