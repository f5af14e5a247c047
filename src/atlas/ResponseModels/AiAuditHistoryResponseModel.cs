namespace Atlas.ResponseModels
{
    public class AiAuditHistoryResponseModel
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int OverallScore { get; set; }
        public int CompletenessScore { get; set; }
        public int QualityScore { get; set; }
        public string CompletenessDetail { get; set; }
        public string QualityDetail { get; set; }
        public DateTime DateAssessed { get; set; }
        public string AssessorId { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
    }
}
