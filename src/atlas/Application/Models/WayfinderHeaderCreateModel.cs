/*
 * Header creation input, optionally carrying new stages to create with it.
 */
namespace Atlas.Application.Models
{
  public class WayfinderHeaderCreateModel : WayfinderHeaderBaseModel
  {
    public List<WayfinderStageCreateModel>? Stages { get; set; }
  }
}
