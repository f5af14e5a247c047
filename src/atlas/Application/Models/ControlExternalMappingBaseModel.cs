namespace Atlas.Application.Models
{
    public class ControlExternalMappingBaseModel
    {
        public string Catalog { get; set; }
        public string ControlId { get; set; }
        public int? ParentControlId { get; set; }
        public string Title { get; set; }
    }
}
