/*
 * Fields shared by stage inputs: parent template id, display text and an Order position.
 */
namespace Atlas.Application.Models
{
  public class WayfinderStageBaseModel
  {
    public int ParentTemplateId { get; set; }
    public string? DisplayTitle { get; set; }
    public string? Description { get; set; }
    public int Order { get; set; }
  }
}
