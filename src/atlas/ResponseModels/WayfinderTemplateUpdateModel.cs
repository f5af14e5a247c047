namespace Atlas.ResponseModels
{
    public class WayfinderTemplateUpdateModel : Atlas.Application.Models.WayfinderTemplateBaseModel
    {
        public string Description { get; set; }
        public int Id { get; set; }
    }
}
