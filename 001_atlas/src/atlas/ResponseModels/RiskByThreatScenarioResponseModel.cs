namespace Atlas.ResponseModels
{
    public class RiskByThreatScenarioResponseModel
    {
        public string Difference { get; set; }
        public int Id { get; set; }
        public int InherentRiskScore { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string ResidualRisk { get; set; }
        public int ResidualRiskScore { get; set; }
        public string RiskStatement { get; set; }
        public int TargetRiskScore { get; set; }
        public string Title { get; set; }
    }
}
