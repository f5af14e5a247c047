/*
 * Security-control update input: the base fields plus the target control's Id.
 */
namespace Atlas.Application.Models
{
  public class SecurityControlUpdateModel : SecurityControlBaseModel
  {
    public int Id { get; set; }
  }
}
