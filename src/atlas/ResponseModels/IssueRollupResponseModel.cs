namespace Atlas.ResponseModels
{
    /// <summary>
    /// A plan or component with its open issues counted in all and per severity level and their risk
    /// score, one row of IssueService.GetIssueRollupByOrganizer's query (its column aliases).
    /// </summary>
    public class IssueRollupResponseModel
    {
        public string Title { get; set; }
        public int Id { get; set; }
        public int IssueCount { get; set; }
        public int L1Count { get; set; }
        public int L2Count { get; set; }
        public int L3Count { get; set; }
        public int L4Count { get; set; }
        public decimal IssueRiskScore { get; set; }
    }
}
