namespace Atlas.Application.Models
{
    public class BusinessImpactAssessmentModel
    {
        public string Category { get; set; }
        public string Consequence { get; set; }
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string Notes { get; set; }
        public string Probability { get; set; }
        public int RiskId { get; set; }
        public int RiskScore { get; set; }
        public string RiskType { get; set; }
    }
}
