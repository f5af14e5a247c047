namespace Atlas.Application.Models
{
    /// <summary>
    /// A new assessment: the base fields plus the ones Create, BatchCreate and HeimdallUpload copy
    /// onto the record. Create requests carry no Id.
    /// </summary>
    public class AssessmentCreateModel : AssessmentBaseModel
    {
        public string ActivitiesObserved { get; set; }
        public string AssessmentPlan { get; set; }
        public string AssessmentReport { get; set; }
        public string AutomationId { get; set; }
        public string AutomationInfo { get; set; }
        public decimal ComplianceScore { get; set; }
        public string Disclosures { get; set; }
        public string DocumentsReviewed { get; set; }
        public int? FacilityId { get; set; }
        public string FixedDuringAssessment { get; set; }
        public string LimitationsOfLiability { get; set; }
        public int? MasterId { get; set; }
        public string Metadata { get; set; }
        public string Methodology { get; set; }
        public int? OSCALComponentId { get; set; }
        public int? OSCALSSPId { get; set; }
        public int? OrgId { get; set; }
        public string OtherIdentifier { get; set; }
        public string RulesOfEngagement { get; set; }
        public string ScopeExcludes { get; set; }
        public string ScopeIncludes { get; set; }
        public string SummaryOfResults { get; set; }
        public string Targets { get; set; }
    }
}
