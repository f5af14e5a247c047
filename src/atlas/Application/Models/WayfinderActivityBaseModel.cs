/*
 * Fields shared by wayfinder activity inputs: parent stage, display text, type and status enums,
 * position by Order, a read-only flag and an optional NUID.
 */
using atlas.Helpers;

namespace Atlas.Application.Models
{
  public class WayfinderActivityBaseModel
  {
    public int ParentStageId { get; set; }
    public string? DisplayTitle { get; set; }
    public string? Description { get; set; }
    public WayfinderActivityType ActivityType { get; set; }
    public WayfinderActivityStatus Status { get; set; }
    public int Order { get; set; }
    public bool IsReadOnly { get; set; }
    public string? NUID { get; set; }
  }
}
