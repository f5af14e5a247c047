/*
 * Abstract base for master-assessment input and output. It covers the lead assessor, title,
 * planned and actual dates, progress and compliance scores, report text sections, the parent
 * record, and the Fedramp-prefixed fields. The create, update and response models derive from it,
 * so a change here affects all three.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Models
{
  public abstract class MasterAssessmentBaseModel
  {
    public string? UUID { get; set; }
    /// <summary>
    /// [Required] marks LeadAssessorId, Title, PlannedStart and PlannedFinish for data-annotation
    /// validation wherever this model is validated.
    /// </summary>
    [Required]
    public string LeadAssessorId { get; set; }
    [Required]
    public string Title { get; set; }
    public string? Instructions { get; set; }
    [Required]
    public DateTime PlannedStart { get; set; }
    [Required]
    public DateTime PlannedFinish { get; set; }
    /// <summary>
    /// DateAdjustedForCorrections is a plain flag; nothing here changes the dates when it is set.
    /// </summary>
    public bool DateAdjustedForCorrections { get; set; }
    public DateTime? ActualFinish { get; set; }
    public string? Status { get; set; }
    /// <summary>
    /// PercentComplete and ComplianceScore map to decimal(18,2) columns, so persisted values keep
    /// at most two decimal places, for example 87.45.
    /// </summary>
    [Column(TypeName = "decimal(18,2)")]
    public decimal PercentComplete { get; set; }
    [Column(TypeName = "decimal(18,2)")]
    public decimal ComplianceScore { get; set; }
    public string? AssessmentPlan { get; set; }
    public string? Methodology { get; set; }
    public string? RulesOfEngagement { get; set; }
    public string? Disclosures { get; set; }
    public string? ScopeIncludes { get; set; }
    public string? ScopeExcludes { get; set; }
    public string? LimitationsOfLiability { get; set; }
    public string? DocumentsReviewed { get; set; }
    public string? ActivitiesObserved { get; set; }
    public string? FixedDuringAssessment { get; set; }
    public string? SummaryOfResults { get; set; }
    public string? AssessmentReport { get; set; }
    /// <summary>
    /// ParentId defaults to 0 and ParentModule to null when the assessment is not placed under
    /// another record.
    /// </summary>
    public int ParentId { get; set; }
    public string? ParentModule { get; set; }
    // Below are specific to FedRamp but must be saved at time of creation
    public string? FedrampAssessmentType { get; set; }
    public string? FedrampSignificantChanges { get; set; }
    public string? FedrampSubmitter { get; set; }
    public string? FedrampScope { get; set; }
    public string? FedrampVulnerabilitySampling { get; set; }
    public string? FedrampTestingSampling { get; set; }
    public string? FedrampTestingNotification { get; set; }
    /// <summary>
    /// FedrampTestingDays is the only non-string Fedramp field, and it is 0 when not given.
    /// </summary>
    public int FedrampTestingDays { get; set; }
    public string? FedrampDatabaseDiscrepancies { get; set; }
    public string? FedrampDatabaseDiscrepanciesDescription { get; set; }
    public string? FedrampWebDiscrepancies { get; set; }
    public string? FedrampWebDiscrepanciesDescription { get; set; }
    public string? FedrampContainerDiscrepancies { get; set; }
    public string? FedrampContainerDiscrepanciesDescription { get; set; }
    public bool IsPublic { get; set; }
  }
}
