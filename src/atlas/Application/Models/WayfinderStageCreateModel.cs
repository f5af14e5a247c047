/*
 * Stage creation input, optionally carrying new activities to create with it.
 */
namespace Atlas.Application.Models
{
  public class WayfinderStageCreateModel : WayfinderStageBaseModel
  {
    public List<WayfinderActivityCreateModel>? Activities { get; set; }
  }
}
