using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class MasterAssessments : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public DateTime DateCreated { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string Status { get; set; }
        public DateTime PlannedFinish { get; set; }
        public string UUID { get; set; }
        public string LastUpdatedById { get; set; }
        public string LeadAssessorId { get; set; }
        public string Title { get; set; }
        public DateTime PlannedStart { get; set; }
        public bool DateAdjustedForCorrections { get; set; }
        public DateTime? ActualFinish { get; set; }
        public decimal PercentComplete { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public int TenantsId { get; set; }
        public decimal ComplianceScore { get; set; }
        public string Instructions { get; set; }
        public string Disclosures { get; set; }
        public string LimitationsOfLiability { get; set; }
        public string Methodology { get; set; }
        public string RulesOfEngagement { get; set; }
        public string ScopeExcludes { get; set; }
        public string ScopeIncludes { get; set; }
        public string ActivitiesObserved { get; set; }
        public string AssessmentPlan { get; set; }
        public string DocumentsReviewed { get; set; }
        public string FixedDuringAssessment { get; set; }
        public string SummaryOfResults { get; set; }
        public string AssessmentReport { get; set; }
        public string FedrampAssessmentType { get; set; }
        public string FedrampSignificantChanges { get; set; }
        public string FedrampSubmitter { get; set; }
        public string FedrampScope { get; set; }
        public string FedrampVulnerabilitySampling { get; set; }
        public string FedrampTestingSampling { get; set; }
        public string FedrampTestingNotification { get; set; }
        public int FedrampTestingDays { get; set; }
        public string FedrampDatabaseDiscrepancies { get; set; }
        public string FedrampDatabaseDiscrepanciesDescription { get; set; }
        public string FedrampWebDiscrepancies { get; set; }
        public string FedrampWebDiscrepanciesDescription { get; set; }
        public string FedrampContainerDiscrepancies { get; set; }
        public string FedrampContainerDiscrepanciesDescription { get; set; }
        public bool IsPublic { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser LeadAssessor { get; set; }
    }
}
