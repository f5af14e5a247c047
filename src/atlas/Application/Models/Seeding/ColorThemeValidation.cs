using System.Text.RegularExpressions;
using atlas.Models;
using Newtonsoft.Json;

namespace Atlas.Application.Models
{
  /// <summary>
  /// The tenant colour theme: the light and dark theme variables with their colour codes, as in
  /// Launcher/Seed/defaultColorTheme.json, which is the baseline every theme is checked against.
  /// </summary>
  public class ColorThemeValidation
  {
    public Dictionary<string, string> light { get; set; } = new();
    public Dictionary<string, string> dark { get; set; } = new();

    /// <summary>
    /// The tenant's stored theme with every variable of the baseline it lacks added (all of them
    /// taken from the baseline when overwrite is set).
    /// </summary>
    public ColorThemeValidation MigrateFields(TenantColorTheme existingTheme, ColorThemeValidation baseline, bool overwrite)
    {
      var merged = string.IsNullOrEmpty(existingTheme?.ColorTheme)
        ? new ColorThemeValidation()
        : JsonConvert.DeserializeObject<ColorThemeValidation>(existingTheme.ColorTheme);
      foreach (var (key, value) in baseline.light)
      {
        if (overwrite || !merged.light.ContainsKey(key)) merged.light[key] = value;
      }
      foreach (var (key, value) in baseline.dark)
      {
        if (overwrite || !merged.dark.ContainsKey(key)) merged.dark[key] = value;
      }
      return merged;
    }

    /// <summary>
    /// Empty when every variable of the theme is one of the baseline's and holds a colour code,
    /// else the message naming the first that isn't.
    /// </summary>
    public string ValidateColorTheme(ColorThemeValidation theme, ColorThemeValidation baseline)
    {
      foreach (var (mode, variables, known) in new[] { ("light", theme.light, baseline.light), ("dark", theme.dark, baseline.dark) })
      {
        foreach (var (key, value) in variables)
        {
          if (!known.ContainsKey(key)) return $"Unknown {mode} theme variable '{key}'.";
          if (value == null || !Regex.IsMatch(value, "^#([0-9a-fA-F]{3,4}|[0-9a-fA-F]{6}|[0-9a-fA-F]{8})$"))
            return $"The {mode} theme variable '{key}' must be a colour code such as #1a2b3c.";
        }
      }
      return string.Empty;
    }
  }
}
