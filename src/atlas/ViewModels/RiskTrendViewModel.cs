/*
 * Presents a stored risk assessment with the same ratings and scores as RiskTrendCreateModel. It
 * marks the main text fields and the date as required, and adds audit fields but no loss figures.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    public class RiskTrendViewModel
    {

        public int Id { get; set; }
        public string UUID { get; set; }
        /// <summary>
        /// Required on a string rejects null, empty and whitespace-only values by default, so an
        /// Analysis of "  " fails validation.
        /// </summary>
        [Required]
        public string Analysis { get; set; }

        [Required]
        public string RiskTrend { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal CostImpact { get; set; }

        public int ScheduleImpact { get; set; }

        /// <summary>
        /// Required only tests for null, and a DateTime is never null, so this check passes even
        /// for DateTime.MinValue.
        /// </summary>
        [Required]
        public DateTime DateAssessed { get; set; }

        [Required]
        public string InherentProbability { get; set; }

        [Required]
        public string InherentConsequence { get; set; }

        public string? ThreatChanges { get; set; }

        public string? MitigationEffectiveness { get; set; }

        [Required]
        public string ResidualProbability { get; set; }

        [Required]
        public string ResidualConsequence { get; set; }

        [Required]
        public string ResidualRisk { get; set; }

        /// <summary>
        /// RiskStrategy and OperationalRequirements are nullable and not required here, while the
        /// create model declares them as non-nullable strings.
        /// </summary>
        public string? RiskStrategy { get; set; }

        public string? OperationalRequirements { get; set; }

        public string? ImpactDescription { get; set; }

        [Column(TypeName = "decimal(18,2)")]
        public decimal InherentRiskScore { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal ResidualRiskScore { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal TargetRiskScore { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal Difference { get; set; }
        public int RiskId { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }

}
