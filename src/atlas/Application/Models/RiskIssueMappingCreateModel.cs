namespace Atlas.Application.Models
{
    public class RiskIssueMappingCreateModel
    {
        public int? IssueId { get; set; }
        public int? RiskId { get; set; }
    }
}
