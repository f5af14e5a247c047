/*
 * Shows one control test result with the same fields as the create model, plus the assessor's
 * display name, the loaded parent ControlTest and audit fields.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ControlTestResultViewModel
    {
        [Key]
        public int Id { get; set; }
        public string? UUID { get; set; }
        /// <summary>
        /// [Required] makes validation fail when Result is null, empty or only whitespace.
        /// </summary>
        [Required]
        public string? Result { get; set; }
        public string? Observations { get; set; }
        public string? Gaps { get; set; }
        public string? Evidence { get; set; }
        /// <summary>
        /// bIssue is a plain bool and reads false when not set.
        /// </summary>
        public bool bIssue { get; set; }
        public string? OriginalRisk { get; set; }
        public string? IdentifiedRisk { get; set; }
        public string? Likelihood { get; set; }
        public string? Impact { get; set; }
        public string? RecommendationForMitigation { get; set; }
        [Required]
        public DateTime DateAssessed { get; set; }
        public string? AssessedBy { get; set; }
        public string? AssessedById { get; set; }
        /// <summary>
        /// ParentTest is an optional loaded object next to ParentTestId, and the two are set
        /// independently.
        /// </summary>
        public ControlTest? ParentTest { get; set; }
        public int ParentTestId { get; set; }
        public int ParentAssessmentId { get; set; }
        //metadata
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
