namespace Atlas.Application.Models
{
  /// <summary>
  /// Adds optional links created with the activity.
  /// </summary>
  public class WayfinderActivityCreateModel : WayfinderActivityBaseModel
  {
    public List<WayfinderActivityLinkCreateModel>? Links { get; set; }
  }

}
