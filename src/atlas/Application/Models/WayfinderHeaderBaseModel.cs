/*
 * Fields shared by wayfinder header inputs: name and display text, a parent record, Guid UUID and
 * NUID, a WayfinderType, and an integer Version.
 */
using atlas.Helpers;

namespace Atlas.Application.Models
{
  public class WayfinderHeaderBaseModel
  {
    public string Name { get; set; }
    public string? DisplayTitle { get; set; }
    public string? Description { get; set; }
    public int ParentId { get; set; }
    public string? ParentModule { get; set; }
    public Guid UUID { get; set; }
    public Guid NUID { get; set; }
    public WayfinderType Type { get; set; }
    public int Version { get; set; }
  }
}
