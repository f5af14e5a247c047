using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class CausalAnalysis : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public virtual atlasUser LeadAnalyst { get; set; }
        public string Status { get; set; }
        public DateTime? DateDue { get; set; }
        public DateTime? DateCompleted { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsPublic { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string LeadAnalystId { get; set; }
        public DateTime? DateInitiated { get; set; }
        public string Title { get; set; }
        public string ProblemStatement { get; set; }
        public string Category { get; set; }
        public string Significance { get; set; }
        public string ExtentOfCondition { get; set; }
        public string CulturalAssessment { get; set; }
        public string RiskAssessment { get; set; }
        public string OperatingExperience { get; set; }
        public string EventTimeline { get; set; }
        public bool RepeatEvent { get; set; }
        public string FailureAnalysis { get; set; }
        public string ExplanationOfCause { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public string Asset { get; set; }
        public string Assignee { get; set; }
        public string Incident { get; set; }
        public string Project { get; set; }
        public string RootCause { get; set; }
        public string Stakeholder { get; set; }
        public virtual Organization Org { get; set; }
        public virtual facilities Facility { get; set; }
        public DateTime DateCreated { get; set; }
        public string UUID { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public DateTime DateOpened { get; set; }
    }
}
