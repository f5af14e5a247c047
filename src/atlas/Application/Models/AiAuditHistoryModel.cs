namespace Atlas.Application.Models
{
    public class AiAuditHistoryModel
    {
        public string CompletenessDetail { get; set; }
        public int CompletenessScore { get; set; }
        public int OverallScore { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string QualityDetail { get; set; }
        public int QualityScore { get; set; }
    }
}
