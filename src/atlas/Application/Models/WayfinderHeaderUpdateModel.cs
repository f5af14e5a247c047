/*
 * Header update input: Id plus the stages to update, which may be null.
 */
namespace Atlas.Application.Models
{
  public class WayfinderHeaderUpdateModel : WayfinderHeaderBaseModel
  {
    public int Id { get; set; }
    public List<WayfinderStageUpdateModel>? Stages { get; set; }
  }
}
