/*
 * Theme update input: the shared theme fields, the target Id and a ColorThemeValidation value.
 */
using Atlas.Application.Models.Base;

namespace Atlas.Application.Models
{
  public class TenantColorThemeUpdateModel: TenantColorThemeBaseModel
  {
    public int Id { get; set; }
    public ColorThemeValidation ColorTheme { get; set; }
  }
}
