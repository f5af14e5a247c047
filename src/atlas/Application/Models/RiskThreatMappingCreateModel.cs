namespace Atlas.Application.Models
{
    public class RiskThreatMappingCreateModel
    {
        public int? RiskId { get; set; }
        public int? ThreatId { get; set; }
    }
}
