namespace Atlas.Application.Models
{
    public class ControlExternalMappingCreationModel
    {
        public string Catalog { get; set; }
        public int? ControlId { get; set; }
        public string MappingType { get; set; }
        public string Notes { get; set; }
        public int ParentControlId { get; set; }
        public string Title { get; set; }
        public string UUID { get; set; }
    }
}
