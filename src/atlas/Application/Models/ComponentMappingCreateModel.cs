namespace Atlas.Application.Models
{
    public class ComponentMappingCreateModel
    {
        public int? ComponentId { get; set; }
        public int? SecurityPlanId { get; set; }
    }
}
