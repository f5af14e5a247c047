using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels;

/// <summary>
/// One saved version of a record from any module. The record is identified by ParentModule together
/// with ParentId, so ParentId alone is not unique across modules.
/// </summary>
public class TimeTravelViewModel
{
    [Key]
    public int Id { get; set; }
    public int ParentId { get; set; }                // ID of the record being versioned
    public string? ParentModule { get; set; }            // The name of the module (such as "Policy", "Procedures")
    public string? CreatedBy { get; set; }               // Who made the modification
    public string? CreatedById { get; set; }
    public DateTime? DateCreated { get; set; }         // When the modification was made
    public string? Hash { get; set; }                    // Fingerprint of action, used to skip duplicative actions
    public string? ShaHash { get; set; }                 // Unique identifier of current version
        
    /// <summary>
    /// MaxLength with no number means the largest length the store allows, so whole record
    /// snapshots are not cut short.
    /// </summary>
    [MaxLength]                    // JSON state of the record at this time
    public string? JSON { get; set; }
}
