namespace Atlas.ResponseModels
{
    public class RiskByThreatScenarioResponseModel
    {
        public decimal Difference { get; set; }
        public int Id { get; set; }
        public decimal InherentRiskScore { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string ResidualRisk { get; set; }
        public decimal ResidualRiskScore { get; set; }
        public string RiskStatement { get; set; }
        public decimal TargetRiskScore { get; set; }
        public string Title { get; set; }
    }
}
