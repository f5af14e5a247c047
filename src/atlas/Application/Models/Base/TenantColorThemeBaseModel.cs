/*
 * Shared color-theme fields: visibility (false unless set), an optional name, the client theme
 * string, and three per-area custom flags.
 */
using atlas.Models;

namespace Atlas.Application.Models.Base
{
  public class TenantColorThemeBaseModel
  { 
    public bool IsPublic { get; set; } = false;
    public string? Name { get; set; }
    public string ClientColorTheme { get; set; }
    public bool GeneralIsCustom { get; set; }
    public bool PerformanceIsCustom { get; set; }
    public bool IssueIsCustom { get; set; }
  }
}
