/*
 * Carries one dated assessment of a risk, linked by RiskId. It holds the analysis and trend, cost
 * and schedule impact, inherent and residual ratings as text, decimal scores, and the loss figures
 * for that assessment.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    public class RiskTrendCreateModel
    {

        public int Id { get; set; }
        public string UUID { get; set; }
        public string Analysis { get; set; }
        public string RiskTrend { get; set; }

        [Column(TypeName = "decimal(18,2)")]
        public decimal CostImpact { get; set; }
        public int ScheduleImpact { get; set; }
        /// <summary>
        /// DateAssessed is not nullable, so when no value is bound it holds DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime DateAssessed { get; set; }
        public string InherentProbability { get; set; }
        public string InherentConsequence { get; set; }
        public string? ThreatChanges { get; set; }
        public string? MitigationEffectiveness { get; set; }
        public string ResidualProbability { get; set; }
        public string ResidualConsequence { get; set; }
        public string ResidualRisk { get; set; }
        public string RiskStrategy { get; set; }
        public string OperationalRequirements { get; set; }
        public string? ImpactDescription { get; set; }


        /// <summary>
        /// Each score column is decimal(18,2), which holds up to 18 digits with two after the
        /// point.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal InherentRiskScore { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal ResidualRiskScore { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal TargetRiskScore { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal Difference { get; set; }
        public int RiskId { get; set; }
        /// <summary>
        /// The quantitative (loss) figures of the assessment, as entered.
        /// </summary>
        public string? ThreatEventFrequency { get; set; }
        /// <summary>
        /// These figures are strings here, while RiskFinancialsCreateModel holds them as decimals.
        /// Moving values between the two therefore means parsing, and text such as "n/a" would fail
        /// a decimal parse.
        /// </summary>
        public string? RiskExposure { get; set; }
        public string? LossEventFrequency { get; set; }
        public string? MinimumLoss { get; set; }
        public string? MaximumLoss { get; set; }
        public string? ExpectedLost { get; set; }
        public string? AnnualLossExpectancy { get; set; }
        public string? Assumptions { get; set; }


    }
}
