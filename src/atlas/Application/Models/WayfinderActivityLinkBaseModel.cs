/*
 * Fields shared by activity link inputs: the owning activity id, the URL, an optional description
 * and title, and an Order position.
 */
namespace Atlas.Application.Models
{
  public class WayfinderActivityLinkBaseModel
  {
    public int ParentActivityId { get; set; }
    public string URL { get; set; }
    public string? Description { get; set; }
    public int Order { get; set; }
    public string? DisplayTitle { get; set; }
  }
}
