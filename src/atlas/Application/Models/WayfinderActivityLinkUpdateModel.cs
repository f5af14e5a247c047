/*
 * Activity link update input: the base link fields plus its Id.
 */
namespace Atlas.Application.Models
{
  public class WayfinderActivityLinkUpdateModel : WayfinderActivityLinkBaseModel
  {
    public int Id { get; set; }
  }
}
