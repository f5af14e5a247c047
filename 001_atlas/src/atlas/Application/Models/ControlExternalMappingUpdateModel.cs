namespace Atlas.Application.Models
{
    public class ControlExternalMappingUpdateModel
    {
        public string Catalog { get; set; }
        public string ControlId { get; set; }
        public int Id { get; set; }
        public string MappingType { get; set; }
        public string Notes { get; set; }
        public int? ParentControlId { get; set; }
        public string Title { get; set; }
        public string UUID { get; set; }
    }
}
