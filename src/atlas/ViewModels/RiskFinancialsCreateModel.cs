/*
 * Carries the loss and frequency figures entered for one risk, linked by RiskId. The figures are
 * plain decimals, with an optional free-text note of the assumptions behind them.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    public class RiskFinancialsCreateModel
    {

        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public int RiskId { get; set; }


        public decimal ThreatEventFrequency { get; set; }
        public decimal RiskExposure { get; set; }
        public decimal LossEventFrequency { get; set; }
        public decimal MinimumLoss { get; set; }
        public decimal MaximumLoss { get; set; }
        public decimal ExpectedLost { get; set; }
        public decimal AnnualLossExpectancy { get; set; }
        public string? Assumptions { get; set; }


    }
}
