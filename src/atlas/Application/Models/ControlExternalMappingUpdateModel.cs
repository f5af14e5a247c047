namespace Atlas.Application.Models
{
    public class ControlExternalMappingUpdateModel : ControlExternalMappingBaseModel
    {
        public int Id { get; set; }
        public string MappingType { get; set; }
        public string Notes { get; set; }
        public string UUID { get; set; }
    }
}
