using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class assessments : EntityBase, IEntity, IAccessPermissions, ISoftDelete, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public int? SecurityPlanId { get; set; }
        public int ComponentId { get; set; }
        public int SupplyChainId { get; set; }
        public int PolicyId { get; set; }
        public int ProjectId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public int? MasterId { get; set; }
        public DateTime? ActualFinish { get; set; }
        public DateTime? PlannedFinish { get; set; }
        public string Status { get; set; }
        public virtual facilities Facility { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public DateTime? PlannedStart { get; set; }
        public virtual atlasUser LeadAssessor { get; set; }
        public string Title { get; set; }
        public string LeadAssessorId { get; set; }
        public string AssessmentType { get; set; }
        public string AssessmentResult { get; set; }
        public int? ControlId { get; set; }
        public DateTime? OriginalPlannedFinish { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string OtherIdentifier { get; set; }
        public string AssessmentReport { get; set; }
        public int? OrgId { get; set; }
        public int? FacilityId { get; set; }
        public decimal ComplianceScore { get; set; }
        public string Targets { get; set; }
        public string AutomationInfo { get; set; }
        public string Metadata { get; set; }
        public string AssessmentPlan { get; set; }
        public int? OSCALSSPId { get; set; }
        public int? OSCALComponentId { get; set; }
        public int RequirementId { get; set; }
        public int IncidentId { get; set; }
        public string UUID { get; set; }
        public bool IsPublic { get; set; }
        public string AutomationId { get; set; }
        public string Methodology { get; set; }
        public string RulesOfEngagement { get; set; }
        public string Disclosures { get; set; }
        public string ScopeIncludes { get; set; }
        public string ScopeExcludes { get; set; }
        public string LimitationsOfLiability { get; set; }
        public string DocumentsReviewed { get; set; }
        public string ActivitiesObserved { get; set; }
        public string FixedDuringAssessment { get; set; }
        public string SummaryOfResults { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsDeleted { get; set; }
        public int ParentAssessmentId { get; set; }
        public string ParentAssessmentType { get; set; }
        public string VerificationStatus { get; set; }
        public DateTime DateVerified { get; set; }
        public virtual Organization Org { get; set; }
        public decimal ComplianceBps { get; set; }
        public string Result { get; set; }
        public DateTime? DueDate { get; set; }
        public decimal ActualCost { get; set; }
        public decimal Budget { get; set; }
        public string Semester { get; set; }
        public virtual security_plans OSCALSSP { get; set; }
        public virtual Components OSCALComponent { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }
        public string DeletedById { get; set; }
        public virtual controlImplementation Control { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
