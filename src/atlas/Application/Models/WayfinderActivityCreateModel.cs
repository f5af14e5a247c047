namespace Atlas.Application.Models
{
  /// <summary>
  /// Adds optional links created with the activity.
  /// </summary>
  public class WayfinderActivityCreateModel : WayfinderActivityBaseModel
  {
    public List<WayfinderActivityLinkCreateModel>? Links { get; set; }
    /// <summary>
    /// The rule of a smart activity; null for a manual one.
    /// </summary>
    public WayfinderSmartActivityConfigCreateModel? SmartActivityConfig { get; set; }
  }

}
