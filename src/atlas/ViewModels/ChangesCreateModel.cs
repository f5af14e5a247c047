/*
 * Holds the fields supplied to create or update a change request: owner and lead tester ids,
 * request and window dates, outage, plan and test text, status dates, and facility, org and parent
 * references. It is plain data with no logic.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels {
    public class ChangesCreateModel {
        public int Id { get; set; }

        public bool IsPublic { get; set; }

        public string? UUID { get; set; }

        public string? Title { get; set; }

        public string? Description { get; set; }

        public string? ChangeOwnerId { get; set; }

        /// <summary>
        /// DateRequested and both change window bounds are non-nullable, so any left out read as
        /// DateTime.MinValue; this class does not check that EndChangeWindow follows
        /// StartChangeWindow.
        /// </summary>
        public DateTime DateRequested { get; set; }

        public DateTime StartChangeWindow { get; set; }

        public DateTime EndChangeWindow { get; set; }

        /// <summary>
        /// OutageRequired is a string, not a bool, so its accepted values are set by whatever fills
        /// it.
        /// </summary>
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

        public string? LeadTesterId { get; set; }

        public string? TestPlan { get; set; }

        public string? TestResults { get; set; }

        public DateTime? DateTested { get; set; }

        public int? FacilityId { get; set; }

        public int? OrgId { get; set; }

        public int ParentId { get; set; }

        public string? ParentModule { get; set; }
    }
}
