namespace Atlas.Application.Models
{
    public class WayfinderTemplateCreateModel : WayfinderTemplateBaseModel
    {
        public string Description { get; set; }
    }
}
