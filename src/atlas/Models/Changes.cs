using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class Changes : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser ChangeOwner { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int? FacilityId { get; set; }
        public string ChangeOwnerId { get; set; }
        public DateTime DateRequested { get; set; }
        public DateTime StartChangeWindow { get; set; }
        public DateTime EndChangeWindow { get; set; }
        public string OutageRequired { get; set; }
        public string OutageSummary { get; set; }
        public string Status { get; set; }
        public DateTime? DateChangeApproved { get; set; }
        public DateTime? DateWorkCompleted { get; set; }
        public string ChangeType { get; set; }
        public string Priority { get; set; }
        public string ChangeReason { get; set; }
        public string SecurityImpactAssessment { get; set; }
        public string ChangePlan { get; set; }
        public string RiskAssessment { get; set; }
        public string RollbackPlan { get; set; }
        public string CommunicationsPlan { get; set; }
        public string Notes { get; set; }
        public int? OrgId { get; set; }
        public string LeadTesterId { get; set; }
        public string TestPlan { get; set; }
        public string TestResults { get; set; }
        public DateTime? DateTested { get; set; }
        public bool IsPublic { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public DateTime? DateWorkStarted { get; set; }
        public DateTime DateAssigned { get; set; }
        public string TestingResults { get; set; }
        public string Artifacts { get; set; }
        public string HowToCheck { get; set; }
        public virtual facilities Facility { get; set; }
        public virtual Organization Org { get; set; }
        public virtual atlasUser LeadTester { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
