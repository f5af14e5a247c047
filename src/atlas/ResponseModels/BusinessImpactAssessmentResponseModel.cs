namespace Atlas.ResponseModels
{
    public class BusinessImpactAssessmentResponseModel
    {
        public int Id { get; set; }
        public int RiskId { get; set; }
        public string RiskType { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Category { get; set; }
        public string Probability { get; set; }
        public string Consequence { get; set; }
        public string Notes { get; set; }
        public int RiskScore { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
    }
}
