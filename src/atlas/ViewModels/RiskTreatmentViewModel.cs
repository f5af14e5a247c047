/*
 * Presents a stored risk treatment with its core fields and audit details. It has no owner,
 * planned date, status update or PercentMitigation, so values entered for those on
 * RiskTreatmentCreateModel do not appear here.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class RiskTreatmentViewModel
    {

        public int Id { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string ControlType { get; set; }
        public string TreatmentStrategy { get; set; }
        public string MitigationEffectiveness { get; set; }
        public decimal CostsToImplement { get; set; }
        public int? ProjectId { get; set; }
        public int? ControlId { get; set; }
        /// <summary>
        /// RiskId is a required plain int, while ProjectId and ControlId are nullable links.
        /// </summary>
        public int RiskId { get; set; }


        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
