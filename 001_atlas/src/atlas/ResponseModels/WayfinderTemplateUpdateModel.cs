namespace Atlas.ResponseModels
{
    public class WayfinderTemplateUpdateModel
    {
        public string Description { get; set; }
        public string DisplayTitle { get; set; }
        public int Id { get; set; }
        public string Module { get; set; }
        public string OwnerId { get; set; }
        public string Stages { get; set; }
        public string Status { get; set; }
    }
}
