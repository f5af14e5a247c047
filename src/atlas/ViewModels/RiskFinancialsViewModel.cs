/*
 * Presents a risk's financial figures, with the same decimals and RiskId as
 * RiskFinancialsCreateModel, together with nullable creator, updater and timestamp fields.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    public class RiskFinancialsViewModel
    {

        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public int RiskId { get; set; }


        /// <summary>
        /// Each figure is an independent property and none is computed from the others here, so
        /// AnnualLossExpectancy holds whatever value was stored.
        /// </summary>
        public decimal ThreatEventFrequency { get; set; }
        public decimal RiskExposure { get; set; }
        public decimal LossEventFrequency { get; set; }
        public decimal MinimumLoss { get; set; }
        public decimal MaximumLoss { get; set; }
        public decimal ExpectedLost { get; set; }
        public decimal AnnualLossExpectancy { get; set; }
        public string? Assumptions { get; set; }

        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }

    }
}
