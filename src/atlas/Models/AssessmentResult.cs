using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class AssessmentResult : IEntity
    {
        public int Id { get; set; }
        public int ParentAssessmentId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Status { get; set; }
        public int? LOQId { get; set; }
        public string LineOfInquiry { get; set; }
        public string Requirement { get; set; }
        public string Citation { get; set; }
        public int Weight { get; set; }
        public string Responsibility { get; set; }
        public string Guidance { get; set; }
        public string Observations { get; set; }
        public string Recommendations { get; set; }
        public string IssuesIdentified { get; set; }
        public string RiskAssessment { get; set; }
        public bool FixedDuringAssessment { get; set; }
        public DateTime? DataDate { get; set; }
        public string DataString { get; set; }
        public decimal? DataDecimal { get; set; }
        public bool? DataBoolean { get; set; }
        public bool IsPublic { get; set; }
        public bool bComplete { get; set; }
        public string SamplingMethodology { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
    }
}
