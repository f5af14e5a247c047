/*
 * Holds one deviation record as plain properties with no logic: type, requested impact rating,
 * rationale and evidence, metric selections grouped by Tmp and Env prefixes with a matching
 * explanation string for each, decimal base, temporal and environmental scores with severities, a
 * final vector string, a parent issue id and audit fields.
 */
namespace Atlas.Models
{
    public partial class Deviations
    {
public int Id {get;set;}
public bool IsPublic {get;set;} 
/// <summary>
/// Every member marked required must be assigned in each object initializer or construction will
/// not compile; unmarked ones default to null, zero, false or DateTime.MinValue.
/// </summary>
public required string UUID {get;set;}
public required string DeviationType {get;set;}
public required string RequestedImpactRating {get;set;}
public DateTime DateSubmitted {get;set;} 
public required string Rationale {get;set;}
public required string EvidenceDescription {get;set;}
public string? EvidenceAttachments {get;set;} 
public string? OperationalImpacts {get;set;} 
public string? RiskJustification {get;set;} 
public string? TmpExploitCodeMaturity {get;set;} 
public string? TmpRemediationLevel {get;set;} 
public string? TmpReportConfidence {get;set;} 
public required string EnvConfidentiality {get;set;}
public required string EnvIntegrity {get;set;}
public required string EnvAvailability {get;set;}
public required string EnvAttackVector {get;set;}
public required string EnvAttackComplexity {get;set;}
public required string EnvPrivilegesRequired {get;set;}
public required string EnvUserInteraction {get;set;}
public required string EnvScope {get;set;}
public required string EnvModConfidentiality {get;set;}
public required string EnvModIntegrity {get;set;}
public required string EnvModAvailability {get;set;}
public required string VulnerabilityId {get;set;}
/// <summary>
/// Scores use decimal, so values such as 7.5 are held exactly instead of as binary floating-point
/// approximations.
/// </summary>
public decimal BaseScore {get;set;} 
public decimal TemporalScore {get;set;} 
public decimal EnvironmentalScore {get;set;} 
public required string EnvAttackVectorExplanation {get;set;}
public required string EnvAttackComplexityExplanation {get;set;}
public required string EnvPrivilegesRequiredExplanation {get;set;}
public required string EnvUserInteractionExplanation {get;set;}
public required string EnvConfidentialityExplanation {get;set;}
public required string EnvIntegrityExplanation {get;set;}
public required string EnvAvailabilityExplanation {get;set;}
public string? TmpExploitCodeMaturityExplanation {get;set;} 
public string? TmpRemediationLevelExplanation {get;set;} 
public string? TmpReportConfidenceExplanation {get;set;} 
public required string baseSeverity {get;set;}
public string? TemporalSeverity {get;set;} 
public string? EnvironmentalSeverity {get;set;} 
public required string FinalVectorString {get;set;}
/// <summary>
/// Required yet nullable: an initializer must assign it, though null is an accepted value.
/// </summary>
public required string? RawResults {get;set;}
public string? OverallRiskReductionExplanation {get;set;} 
public string? AdditionalInformation {get;set;} 
public int ParentIssueId {get;set;} 
public string? CreatedById {get;set;} 
public string? LastUpdatedById {get;set;} 
public DateTime? DateLastUpdated {get;set;} 
public string? OtherIdentifier {get;set;} 
    }
}
