/*
 * A security control with its Id and audit fields (creator and last-updater names, ids and
 * timestamps) beside the base fields.
 */
namespace Atlas.Application.Models
{
  public class SecurityControlTimeTravelModel : SecurityControlBaseModel
  {
    public int Id { get; set; }
    public string CreatedBy { get; set; }
    public string CreatedById { get; set; }
    public DateTime? DateCreated { get; set; }
    public string? LastUpdatedBy { get; set; }
    public string? LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
  }
}
