namespace Atlas.Application.Models
{
    public class RiskIncidentMappingCreateModel
    {
        public int? IncidentId { get; set; }
        public int? RiskId { get; set; }
    }
}
