using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using WinColors = Windows.UI.Color;

namespace Atlas.Desktop.Rendering;

/// <summary>Theme-aware lookups for code that needs a {ThemeResource}
/// value outside XAML. XAML bindings re-evaluate automatically instead.</summary>
public static class Theme
{
    public static Brush Brush(FrameworkElement element, string key)
    {
        var resources = Application.Current.Resources;
        // Only Dark and Light are looked up; any other theme reads as Light.
        var name = element.ActualTheme == ElementTheme.Dark ? "Dark" : "Light";
        if (resources.ThemeDictionaries.TryGetValue(name, out var dictionary)
            && dictionary is ResourceDictionary dict
            && dict.TryGetValue(key, out var found)
            && found is Brush brush) return brush;
        // Falls back to the app-wide resource and throws if the key is missing or is not a Brush.
        return (Brush)resources[key];
    }

    /// <summary>
    /// Gradient or other non-solid brushes yield gray rather than failing.
    /// </summary>
    public static WinColors Color(FrameworkElement element, string key) =>
        Brush(element, key) is SolidColorBrush solid ? solid.Color : Microsoft.UI.Colors.Gray;

    /// <summary>Caption buttons must track the theme by hand: transparent
    /// at rest, a faint tint on hover and press, and a foreground that
    /// suits the light or dark theme.</summary>
    public static void StyleCaptions(AppWindowTitleBar bar, bool dark)
    {
        // Transparent backgrounds let the window's own caption area show through.
        bar.ButtonBackgroundColor = Microsoft.UI.Colors.Transparent;
        bar.ButtonInactiveBackgroundColor = Microsoft.UI.Colors.Transparent;
        var foreground = dark
            ? WinColors.FromArgb(255, 236, 236, 236)
            : WinColors.FromArgb(255, 29, 29, 31);
        bar.ButtonForegroundColor = foreground;
        // The inactive foreground is the same in both themes.
        bar.ButtonInactiveForegroundColor = WinColors.FromArgb(255, 154, 154, 159);
        // Hover and press tints are low-alpha white in dark and black in light; press is stronger
        // so the two states differ.
        bar.ButtonHoverBackgroundColor = dark
            ? WinColors.FromArgb(16, 255, 255, 255) : WinColors.FromArgb(12, 0, 0, 0);
        bar.ButtonHoverForegroundColor = foreground;
        bar.ButtonPressedBackgroundColor = dark
            ? WinColors.FromArgb(26, 255, 255, 255) : WinColors.FromArgb(20, 0, 0, 0);
        bar.ButtonPressedForegroundColor = foreground;
    }

    public static FontFamily Mono => (FontFamily)Application.Current.Resources["AtlasMono"];
}
