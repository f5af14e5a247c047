/*
 * Holds a deviation request tied to a parent issue. It carries rationale and impact text, and
 * temporal and environmental metric choices with explanation strings for most of them (none for
 * EnvScope or the three EnvMod members). It also has three decimal scores with matching severity
 * strings, the final vector string, raw results and audit fields. Nothing here computes a score,
 * severity or vector; each is only what the producer assigns.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class DeviationResponseModel
    {
        [Key]
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string DeviationType { get; set; } = null!;
        public string RequestedImpactRating { get; set; } = null!;
        /// <summary>
        /// DateSubmitted is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime DateSubmitted { get; set; }
        public string Rationale { get; set; } = null!;
        public string EvidenceDescription { get; set; } = null!;
        public string OperationalImpacts { get; set; } = null!;
        public string RiskJustification { get; set; } = null!;
        /// <summary>
        /// Metric values are kept as strings, so nothing in this class limits them to a fixed set
        /// of choices.
        /// </summary>
        public string TmpExploitCodeMaturity { get; set; } = null!;
        public string TmpRemediationLevel { get; set; } = null!;
        public string TmpReportConfidence { get; set; } = null!;
        public string EnvConfidentiality { get; set; } = null!;
        public string EnvIntegrity { get; set; } = null!;
        public string EnvAvailability { get; set; } = null!;
        public string EnvAttackVector { get; set; } = null!;
        public string EnvAttackComplexity { get; set; } = null!;
        public string EnvPrivilegesRequired { get; set; } = null!;
        public string EnvUserInteraction { get; set; } = null!;
        public string EnvScope { get; set; } = null!;
        public string EnvModConfidentiality { get; set; } = null!;
        public string EnvModIntegrity { get; set; } = null!;
        public string EnvModAvailability { get; set; } = null!;
        public string VulnerabilityId { get; set; } = null!;
        /// <summary>
        /// The three scores are decimals that read as 0 when unset. Their severity strings are
        /// separate members, so this class does not keep a severity in step with its score.
        /// </summary>
        public decimal BaseScore { get; set; }
        public decimal TemporalScore { get; set; }
        public decimal EnvironmentalScore { get; set; }
        public string EnvAttackVectorExplanation { get; set; } = null!;
        public string EnvAttackComplexityExplanation { get; set; } = null!;
        public string EnvPrivilegesRequiredExplanation { get; set; } = null!;
        public string EnvUserInteractionExplanation { get; set; } = null!;
        public string EnvConfidentialityExplanation { get; set; } = null!;
        public string EnvIntegrityExplanation { get; set; } = null!;
        public string EnvAvailabilityExplanation { get; set; } = null!;
        public string TmpExploitCodeMaturityExplanation { get; set; } = null!;
        public string TmpRemediationLevelExplanation { get; set; } = null!;
        public string TmpReportConfidenceExplanation { get; set; } = null!;
        /// <summary>
        /// baseSeverity is lower-case, unlike its neighbours; renaming it changes the member name
        /// that any serializer or mapper sees.
        /// </summary>
        public string baseSeverity { get; set; } = null!;
        public string TemporalSeverity { get; set; } = null!;
        public string EnvironmentalSeverity { get; set; } = null!;
        public string FinalVectorString { get; set; } = null!;
        public string RawResults { get; set; } = null!;
        public string OverallRiskReductionExplanation { get; set; } = null!;
        public string AdditionalInformation { get; set; } = null!;
        /// <summary>
        /// ParentIssueId is a plain int, so a deviation with no parent set reads as 0.
        /// </summary>
        public int ParentIssueId { get; set; }
        public string? CreatedBy { get; set; } = null!;
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; } = null!;
        public string? LastUpdatedById { get; set; } = null!;
        public DateTime? DateLastUpdated { get; set; }
        /// <summary>
        /// DrNumber has no null! initializer, unlike the strings above; like them, it is null until
        /// set.
        /// </summary>
        public string DrNumber { get; set; }
    }
}
