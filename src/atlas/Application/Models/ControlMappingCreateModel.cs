namespace Atlas.Application.Models
{
    public class ControlMappingCreateModel
    {
        public int? ControlId { get; set; }
        public int? MappingId { get; set; }
        public string UUID { get; set; }
    }
}
