/*
 * Input for creating a file tag: title, tag type, an OscalRequired flag, and creator and
 * last-updater ids with optional timestamps.
 */
namespace Atlas.Application.Models
{
  public class FileTagCreateModel
  {
    public int Id { get; set; }
    public bool IsPublic { get; set; }
    public string? UUID { get; set; }
    public string Title { get; set; }
    public string TagType { get; set; }
    public bool OscalRequired { get; set; }
    public string CreatedById { get; set; }
    public DateTime? DateCreated { get; set; }
    public string LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
  }
}
