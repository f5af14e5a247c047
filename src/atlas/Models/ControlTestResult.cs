using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class ControlTestResult : IEntity
    {
        public int Id { get; set; }
        public string Observations { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public int ParentTestId { get; set; }
        public int TenantsId { get; set; }
        public string AssessedById { get; set; }
        public int ParentAssessmentId { get; set; }
        public string Result { get; set; }
        public string Gaps { get; set; }
        public string Evidence { get; set; }
        public bool bIssue { get; set; }
        public string OriginalRisk { get; set; }
        public string IdentifiedRisk { get; set; }
        public string Likelihood { get; set; }
        public string Impact { get; set; }
        public string RecommendationForMitigation { get; set; }
        public DateTime DateAssessed { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string UUID { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser AssessedBy { get; set; }
        public DateTime? DateTested { get; set; }
        public int ImplementationId { get; set; }
        public virtual ControlTest ParentTest { get; set; }
        public bool IsPublic { get; set; }
        public virtual ControlTestScore Score { get; set; }
    }
}
