/*
 * Two shapes of one software inventory entry. The create model holds what a user supplies, and the
 * view model repeats it with creation and last-update audit fields. Each entry records a required
 * hardware parent id and an optional software parent id.
 */
namespace atlas.ViewModels;

public class SoftwareInventoryCreateModel
{
    public int Id { get; set; }
    public bool IsPublic { get; set; } = false;
    public string? UUID { get; set; }
    public string? Name { get; set; }
    public string? Acronym { get; set; }
    public string? Version { get; set; }
    public string? Function { get; set; }
    public string? PatchLevel { get; set; }
    public string? CPE { get; set; }
    /// <summary>
    /// The bool? flags have three states, so null means no answer was given, which is distinct from
    /// false.
    /// </summary>
    public bool? bIAEnabled { get; set; }
    public string? ProcessStatus { get; set; }
    public string? DADMSId { get; set; }
    public string? ApprovalStatus { get; set; }
    public string? NetworkApproval { get; set; }
    public DateTime? LastDateAllowed { get; set; }
    public bool? bFamAccepted { get; set; }
    public bool? bExternallyAuthorized { get; set; }
    /// <summary>
    /// ParentHardwareAssetId is a plain int and reads 0 when unset, while ParentSoftwareAssetId
    /// stays null unless it is assigned.
    /// </summary>
    public int ParentHardwareAssetId { get; set; }
    public int? ParentSoftwareAssetId { get; set; }
}
public class SoftwareInventoryViewModel
{
    public int Id { get; set; }
    public bool IsPublic { get; set; } = false;
    public string? UUID { get; set; }
    public string? Name { get; set; }
    public string? Acronym { get; set; }
    public string? Version { get; set; }
    public string? Function { get; set; }
    public string? PatchLevel { get; set; }
    public string? CPE { get; set; }
    public bool? bIAEnabled { get; set; }
    public string? ProcessStatus { get; set; }
    public string? DADMSId { get; set; }
    public string? ApprovalStatus { get; set; }
    public string? NetworkApproval { get; set; }
    public DateTime? LastDateAllowed { get; set; }
    public bool? bFamAccepted { get; set; }
    public bool? bExternallyAuthorized { get; set; }
    public int ParentHardwareAssetId { get; set; }
    public int? ParentSoftwareAssetId { get; set; }
    public string? CreatedBy { get; set; }
    public string? CreatedById { get; set; }
    /// <summary>
    /// The audit dates are nullable, so an entry that was never updated can show null for its
    /// last-update fields.
    /// </summary>
    public DateTime? DateCreated { get; set; }
    public string? LastUpdatedBy { get; set; }
    public string? LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
}
