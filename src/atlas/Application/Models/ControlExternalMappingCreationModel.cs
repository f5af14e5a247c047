namespace Atlas.Application.Models
{
    public class ControlExternalMappingCreationModel : ControlExternalMappingBaseModel
    {
        public string MappingType { get; set; }
        public string Notes { get; set; }
        public string UUID { get; set; }
    }
}
