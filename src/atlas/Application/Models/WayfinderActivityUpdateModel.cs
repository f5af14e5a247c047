/*
 * Activity update input: Id, optional completion data in ActivityData, and updated links beside
 * the base fields.
 */
namespace Atlas.Application.Models
{
  public class WayfinderActivityUpdateModel : WayfinderActivityBaseModel
  {
    public int Id { get; set; }
    public ActivityData? ActivityData { get; set; }
    public List<WayfinderActivityLinkUpdateModel>? Links { get; set; }
  }
}
