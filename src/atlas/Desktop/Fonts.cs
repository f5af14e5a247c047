using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using SkiaSharp;

namespace Atlas.Desktop;

/// <summary>
/// The interface and code faces the preferences name ("" = the default face): the font families built from them,
/// the app resources that carry them, and the choices the settings page offers (those installed on this machine).
/// </summary>
public static class Fonts
{
    const string DefaultUi = "Segoe UI Variable Text, Microsoft YaHei UI";
    const string DefaultCode = "Cascadia Mono, Consolas, Microsoft YaHei UI";

    static readonly string[] UiCandidates =
        ["Microsoft YaHei UI", "Segoe UI Variable Text", "HarmonyOS Sans SC", "Source Han Sans SC", "Noto Sans SC", "MiSans", "DengXian", "SimSun"];
    static readonly string[] CodeCandidates =
        ["Cascadia Code", "Cascadia Mono", "Consolas", "JetBrains Mono", "Fira Code", "Sarasa Mono SC", "Source Code Pro", "Courier New"];

    /// <summary>The interface family: the chosen face first, the Chinese face as its fallback.</summary>
    public static FontFamily Ui(string face) => new(face.Length > 0 ? face + ", Microsoft YaHei UI" : DefaultUi);

    public static FontFamily Mono(string face) => new(face.Length > 0 ? face + ", Microsoft YaHei UI" : DefaultCode);

    /// <summary>Points the app's font resources at the current preferences.</summary>
    public static void ApplyResources()
    {
        var resources = Application.Current.Resources;
        resources["AtlasMono"] = Mono(Prefs.Current.CodeFont);
        resources["ContentControlThemeFontFamily"] = Ui(Prefs.Current.UiFont);
    }

    /// <summary>Uses a face for the interface; the error text when it is not installed, else null.</summary>
    public static string? Apply(string family)
    {
        if (Missing(family) is { } error) return error;
        Prefs.Current.UiFont = family;
        return null;
    }

    public static string? ApplyCode(string family)
    {
        if (Missing(family) is { } error) return error;
        Prefs.Current.CodeFont = family;
        return null;
    }

    /// <summary>The default face, then the candidates installed here, then the current face if it is none of these.</summary>
    public static List<(string Family, string Name)> Choices(bool code, string current)
    {
        var installed = SKFontManager.Default.FontFamilies.ToHashSet(StringComparer.OrdinalIgnoreCase);
        var choices = new List<(string Family, string Name)> { ("", code ? "默认（Cascadia Mono）" : "默认（微软雅黑）") };
        choices.AddRange((code ? CodeCandidates : UiCandidates).Where(installed.Contains).Select(family => (family, family)));
        if (current.Length > 0 && !choices.Any(choice => choice.Family == current)) choices.Add((current, current));
        return choices;
    }

    public static void Sample(TextBlock text) => text.FontFamily = Ui(Prefs.Current.UiFont);

    public static void SampleMono(TextBlock code) => code.FontFamily = Mono(Prefs.Current.CodeFont);

    static string? Missing(string family) =>
        family.Length == 0 ? null
        : family.Length > 100 ? "字体名称太长"
        : SKFontManager.Default.FontFamilies.Contains(family, StringComparer.OrdinalIgnoreCase) ? null
        : $"这台电脑上没有“{family}”这个字体";
}
