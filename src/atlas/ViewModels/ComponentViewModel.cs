/*
 * Displays a component with the same fields as ComponentCreateModel, plus the owner's display name
 * and audit fields for creation and last update.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class ComponentViewModel
    {
        public int Id { get; set; }
        /// <summary>
        /// IsPublic and CMMCExclusion are plain bools and read false when not set, unlike the
        /// nullable fields beside them.
        /// </summary>
        public bool IsPublic { get; set; }
        public string? UUID { get; set; }
        public string? Title { get; set; }
        public string? ExternalId { get; set; }
        public string? Description { get; set; }
        public string? Purpose { get; set; }
        public string? ComponentType { get; set; }
        public string? FedrampAssetType { get; set; }
        public string? RiskCategorization { get; set; }
        /// <summary>
        /// Holds a display value next to ComponentOwnerId; nothing in this class fills one from the
        /// other.
        /// </summary>
        public string? ComponentOwner { get; set; }
        public string? ComponentOwnerId { get; set; }
        public int? SecurityPlansId { get; set; }
        public string? Status { get; set; }
        public string? ExplanationForOther { get; set; }
        public string? CMMCAssetType { get; set; }
        public bool CMMCExclusion { get; set; }
        public int DefaultAssessmentDays { get; set; }
        //metadata
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
