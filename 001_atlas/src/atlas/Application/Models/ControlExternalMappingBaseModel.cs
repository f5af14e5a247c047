namespace Atlas.Application.Models
{
    public class ControlExternalMappingBaseModel
    {
        public string Catalog { get; set; }
        public int? ControlId { get; set; }
        public int ParentControlId { get; set; }
        public string Title { get; set; }
    }
}
