/*
 * Carries the fields for creating a treatment against one risk, named by the required RiskId. It
 * includes optional project and control links, a decimal cost, an owner id, a planned date and a
 * progress note.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class RiskTreatmentCreateModel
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
        public int RiskId { get; set; }
        public bool IsPublic { get; set; }
        public string TreatmentOwnerId { get; set; }
        public DateTime? PlannedImplementationDate { get; set; }
        public string StatusUpdate { get; set; }
        /// <summary>
        /// PercentMitigation is a plain int, and nothing here keeps it within 0 to 100.
        /// </summary>
        public int PercentMitigation { get; set; }

    }
}
