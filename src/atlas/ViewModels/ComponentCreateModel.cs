/*
 * Input for creating a component, with descriptive strings, asset-type and risk fields, an owner
 * given only by id, and an optional link to a security plan.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class ComponentCreateModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string? UUID { get; set; }
        public string? Title { get; set; }
        public string? ExternalId { get; set; }
        public string? Description { get; set; }
        public string? Purpose { get; set; }
        public string? ComponentType { get; set; }
        public string? FedrampAssetType { get; set; }
        public string? RiskCategorization { get; set; }
        public string? ComponentOwnerId { get; set; }
        /// <summary>
        /// Nullable, so a missing plan reads null rather than 0.
        /// </summary>
        public int? SecurityPlansId { get; set; }
        public string? Status { get; set; }
        public string? ExplanationForOther { get; set; }
        public string? CMMCAssetType { get; set; }
        public bool CMMCExclusion { get; set; }
        /// <summary>
        /// A plain int, so it reads 0 when the input omits it.
        /// </summary>
        public int DefaultAssessmentDays { get; set; }
    }
}
