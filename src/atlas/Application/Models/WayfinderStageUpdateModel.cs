/*
 * Stage update input: Id plus the activities to update, which may be null.
 */
namespace Atlas.Application.Models
{
  public class WayfinderStageUpdateModel : WayfinderStageBaseModel
  {
    public int Id { get; set; }
    public List<WayfinderActivityUpdateModel>? Activities { get; set; }
  }
}
