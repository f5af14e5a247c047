namespace Atlas.Application.Models
{
    public class RequirementMappingModel
    {
        public int RequirementId { get; set; }
        public int ControlId { get; set; }
        public string UUID { get; set; }
    }
}
