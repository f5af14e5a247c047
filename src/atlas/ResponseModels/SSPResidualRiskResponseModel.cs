namespace Atlas.ResponseModels
{
    public class SSPResidualRiskResponseModel
    {
        public string SystemName { get; set; }
        public int VeryLowRiskCount { get; set; }
        public int LowRiskCount { get; set; }
        public int ModerateRiskCount { get; set; }
        public int HighRiskCount { get; set; }
        public int VeryHighRiskCount { get; set; }
    }
}
