/*
 * Two shapes of one checklist result tied to an asset. The create model holds the values a user
 * supplies, and the view model holds the same values plus who created and last updated the entry
 * and when. The two classes list CCI and RuleId in a different order, which does not matter to
 * binding or copying by property name.
 */
using atlas.Models;

namespace atlas.ViewModels;

public class SecurityChecklistCreateModel
{
    public int Id { get; set; }
    public bool IsPublic { get; set; } = false;
    public string? UUID { get; set; }
    public string? Tool { get; set; }
    public string? VulnerabilityId { get; set; }
    public string? RuleId { get; set; }
    public string? CCI { get; set; }
    public string? Baseline { get; set; }
    public DateTime? DatePerformed { get; set; }
    public string? Version { get; set; }
    public string? Check { get; set; }
    public string? Results { get; set; }
    public string? Comments { get; set; }
    public string? Status { get; set; }
    /// <summary>
    /// AssetId is a plain int, so a missing value becomes 0 rather than null.
    /// </summary>
    public int AssetId { get; set; }
}
public class SecurityChecklistViewModel
{
    public int Id { get; set; }
    public bool IsPublic { get; set; } = false;
    public string? UUID { get; set; }
    public string? Tool { get; set; }
    public string? VulnerabilityId { get; set; }
    public string? CCI { get; set; }
    public string? RuleId { get; set; }
    public string? Baseline { get; set; }
    public DateTime? DatePerformed { get; set; }
    public string? Version { get; set; }
    public string? Check { get; set; }
    public string? Results { get; set; }
    public string? Comments { get; set; }
    public string? Status { get; set; }
    public int AssetId { get; set; }
    public string? CreatedBy { get; set; }
    public string? CreatedById { get; set; }
    /// <summary>
    /// The audit dates are nullable, so an entry without them reads as null rather than a default
    /// date.
    /// </summary>
    public DateTime? DateCreated { get; set; }
    public string? LastUpdatedBy { get; set; }
    public string? LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
}
