/*
 * Presents a change request for display with every create-model field, a ChangeOwner, LeadTester,
 * Facility and Org string beside each matching id, and created and last-updated names, ids and
 * dates. It is plain data with no logic.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels {
    public class ChangesViewModel {
        
        public int Id { get; set; }

        public bool IsPublic { get; set; }

        public string? UUID { get; set; }

        public string? Title { get; set; }

        public string? Description { get; set; }

        public string? ChangeOwner { get; set; }

        public string? ChangeOwnerId { get; set; }

        /// <summary>
        /// DateRequested stays non-nullable as in the create model, so it reads DateTime.MinValue
        /// when unset.
        /// </summary>
        public DateTime DateRequested { get; set; }

        /// <summary>
        /// The window bounds are nullable here but not in the create model, so copying from view to
        /// create needs a value for each, while copying from create to view always gives a non-null
        /// value.
        /// </summary>
        public DateTime? StartChangeWindow { get; set; }

        public DateTime? EndChangeWindow { get; set; }

        public string? OutageRequired { get; set; }

        public string? OutageSummary { get; set; }

        public string? Status { get; set; }

        public DateTime? DateChangeApproved { get; set; }

        public DateTime? DateWorkCompleted { get; set; }

        public string? ChangeType { get; set; }

        public string? Priority { get; set; }

        public string? ChangeReason { get; set; }

        public string? SecurityImpactAssessment { get; set; }

        public string? ChangePlan { get; set; }

        public string? RiskAssessment { get; set; }

        public string? RollbackPlan { get; set; }

        public string? CommunicationsPlan { get; set; }

        public string? Notes { get; set; }

        public string? LeadTester { get; set; }

        public string? LeadTesterId { get; set; }

        public string? TestPlan { get; set; }

        public string? TestResults { get; set; }

        public DateTime? DateTested { get; set; }

        public string? Facility { get; set; }

        public int? FacilityId { get; set; }

        public string? Org { get; set; }

        public int? OrgId { get; set; }

        /// <summary>
        /// ParentId reads 0 when unset, while FacilityId and OrgId stay null.
        /// </summary>
        public int ParentId { get; set; }

        public string? ParentModule { get; set; }

        public string? CreatedBy { get; set; }

        public string? CreatedById { get; set; }

        public DateTime? DateCreated { get; set; }

        public string? LastUpdatedBy { get; set; }

        public string? LastUpdatedById { get; set; }

        public DateTime? DateLastUpdated { get; set; }
    }
}
