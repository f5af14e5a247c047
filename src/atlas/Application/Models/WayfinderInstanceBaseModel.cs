
/*
 * Shapes wayfinder instances for output. The base holds the template link and raw ActivityData
 * text. The response model maps a WayfinderHeaderInstance into Id, template and a parsed
 * ActivityData list, where each entry records one activity's completion and start date.
 */
namespace Atlas.Application.Models
{
  public class WayfinderInstanceBaseModel
  {
    /// <summary>
    /// Id of the parent template
    /// </summary>
    public int ParentTemplateId { get; set; }
    /// <summary>
    /// The original template this instance is a copy of
    /// </summary>
    public Atlas.Models.WayfinderHeader? ParentTemplate { get; set; }
    public string? ActivityData { get; set; }
  }

  public class WayfinderInstanceResponseModel : WayfinderInstanceBaseModel
  {
    public int Id { get; set; }
    /// <summary>
    /// This List ActivityData hides the base string ActivityData, so code that sees the object as
    /// WayfinderInstanceBaseModel reads the string, which MapFrom leaves null.
    /// </summary>
    public List<ActivityData>? ActivityData { get; set; }

    public static WayfinderInstanceResponseModel MapFrom(Atlas.Models.WayfinderHeaderInstance model)
    {
      // A null ParentHeaderId becomes ParentTemplateId 0, and the stored ActivityData JSON text is
      // parsed into the list with Newtonsoft.Json.
      return new WayfinderInstanceResponseModel
      {
        ParentTemplateId = model.ParentHeaderId ?? 0,
        ParentTemplate = model.ParentTemplate,
        Id = model.Id,
        ActivityData = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ActivityData>>(model.ActivityData)
      };
    }

    /// <summary>
    /// Maps each instance in order with the single-item MapFrom.
    /// </summary>
    public static List<WayfinderInstanceResponseModel> MapFrom(List<Atlas.Models.WayfinderHeaderInstance> model) => model.Select(MapFrom).ToList();
  }

  public class ActivityData
  {
    public string ParentActivityId { get; set; }
    public bool IsComplete { get; set; }
    public DateTime DateStarted { get; set; }
  }
}
