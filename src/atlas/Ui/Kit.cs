using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Atlas.Core;
using Microsoft.Win32;

namespace Atlas.Ui;

/// <summary>
/// The pieces every page is built from - text, cards, rows of pills, buttons - and the colours they
/// are drawn in. Each brush is one object for the life of the program: a theme changes its colour, so
/// everything already drawn with it follows.
/// </summary>
public static class Kit
{
    public static readonly SolidColorBrush Bg = new(), Panel = new(), Panel2 = new(), Line = new(),
        Fg = new(), Dim = new(), Faint = new(), Accent = new(), Selected = new(), Hover = new(),
        Good = new(), Watch = new(), Bad = new(), OnCat = new(), Hidden = new(), Overhead = new();

    /// <summary>One colour per kind of file, in Cat's order.</summary>
    public static readonly SolidColorBrush[] CatBrush = Enumerable.Range(0, Cat.Count).Select(_ => new SolidColorBrush()).ToArray();

    /// <summary>Raised after the colours change, for what draws itself.</summary>
    public static event Action? ThemeChanged;

    /// <summary>Shows the page with this title. Set by the main window.</summary>
    public static Action<string>? Navigate;

    //                                          Bg        Panel     Panel2    Line      Fg        Dim       Faint     Accent    Selected  Hover     Good      Watch     Bad       OnCat     Hidden    Overhead
    private static readonly uint[] Light = { 0xF3F4F6, 0xFFFFFF, 0xE9ECEF, 0xDDE1E6, 0x1B1F24, 0x57606A, 0x8C959F, 0x2F6FDB, 0xDCE8FB, 0xEEF1F4, 0x1A7F37, 0xB35900, 0xCF222E, 0xFFFFFF, 0xC9CED4, 0x9AA4AE };
    private static readonly uint[] Dark  = { 0x1B1D21, 0x25282D, 0x30343A, 0x3A3F46, 0xE6E8EB, 0xA8AFB8, 0x7A828C, 0x5B9BFF, 0x2C3E5C, 0x2E3238, 0x3FB950, 0xE3A13B, 0xF85149, 0xFFFFFF, 0x4A5058, 0x6B737C };
    //                                              Video     Images    Documents Archives  Installers Code     Other
    private static readonly uint[] CatLight = { 0x8E5BD6, 0x1F9E89, 0x2F7BD9, 0xD98E1F, 0xD6455D, 0x4C9A2A, 0x8A929B };
    private static readonly uint[] CatDark  = { 0xA37BE8, 0x2BB59D, 0x4A90E8, 0xE0A03A, 0xE25D73, 0x62B23E, 0x7D858F };

    /// <summary>"light", "dark", "system" (what Windows uses for apps) or "contrast" (Windows' high-contrast colours).</summary>
    public static void ApplyTheme(string name)
    {
        if (name == "contrast")
        {
            Color window = SystemColors.WindowColor, text = SystemColors.WindowTextColor, gray = SystemColors.GrayTextColor,
                  light = SystemColors.HighlightColor, lightText = SystemColors.HighlightTextColor;
            var all = new[] { Bg, Panel, Panel2, Line, Fg, Dim, Faint, Accent, Selected, Hover, Good, Watch, Bad, OnCat, Hidden, Overhead };
            var colours = new[] { window, window, window, text, text, text, gray, light, light, window, text, light, light, lightText, gray, gray };
            for (int i = 0; i < all.Length; i++) all[i].Color = colours[i];
            foreach (var b in CatBrush) b.Color = light;
        }
        else
        {
            bool dark = name == "dark" || (name != "light" && SystemUsesDark());
            var p = dark ? Dark : Light;
            var all = new[] { Bg, Panel, Panel2, Line, Fg, Dim, Faint, Accent, Selected, Hover, Good, Watch, Bad, OnCat, Hidden, Overhead };
            for (int i = 0; i < all.Length; i++) all[i].Color = Rgb(p[i]);
            var c = dark ? CatDark : CatLight;
            for (int i = 0; i < CatBrush.Length; i++) CatBrush[i].Color = Rgb(c[i]);
        }
        ThemeChanged?.Invoke();
    }

    private static Color Rgb(uint v) => Color.FromRgb((byte)(v >> 16), (byte)(v >> 8), (byte)v);

    private static bool SystemUsesDark()
    {
        try
        {
            return Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Themes\Personalize",
                "AppsUseLightTheme", 1) is int v && v == 0;
        }
        catch { return false; }
    }

    /// <summary>The styles the pages name: the default button, Ghost buttons, Pill radio buttons and the Nav buttons of the side bar.</summary>
    public static ResourceDictionary Styles()
    {
        var asm = typeof(Kit).Assembly.GetName().Name;
        return (ResourceDictionary)XamlReader.Parse($$$"""
            <ResourceDictionary xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                                xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml"
                                xmlns:k="clr-namespace:Atlas.Ui;assembly={{{asm}}}">
              <Style TargetType="Button">
                <Setter Property="Foreground" Value="White"/>
                <Setter Property="Background" Value="{x:Static k:Kit.Accent}"/>
                <Setter Property="BorderBrush" Value="{x:Static k:Kit.Accent}"/>
                <Setter Property="BorderThickness" Value="1"/>
                <Setter Property="Padding" Value="16,6"/>
                <Setter Property="Cursor" Value="Hand"/>
                <Setter Property="Template">
                  <Setter.Value>
                    <ControlTemplate TargetType="Button">
                      <Border x:Name="b" Background="{TemplateBinding Background}" BorderBrush="{TemplateBinding BorderBrush}"
                              BorderThickness="{TemplateBinding BorderThickness}" CornerRadius="6" Padding="{TemplateBinding Padding}">
                        <ContentPresenter HorizontalAlignment="Center" VerticalAlignment="Center"/>
                      </Border>
                      <ControlTemplate.Triggers>
                        <Trigger Property="IsMouseOver" Value="True"><Setter TargetName="b" Property="Opacity" Value="0.85"/></Trigger>
                        <Trigger Property="IsEnabled" Value="False"><Setter TargetName="b" Property="Opacity" Value="0.5"/></Trigger>
                      </ControlTemplate.Triggers>
                    </ControlTemplate>
                  </Setter.Value>
                </Setter>
              </Style>
              <Style x:Key="Ghost" TargetType="Button" BasedOn="{StaticResource {x:Type Button}}">
                <Setter Property="Foreground" Value="{x:Static k:Kit.Fg}"/>
                <Setter Property="Background" Value="Transparent"/>
                <Setter Property="BorderBrush" Value="{x:Static k:Kit.Line}"/>
              </Style>
              <Style x:Key="Pill" TargetType="RadioButton">
                <Setter Property="Foreground" Value="{x:Static k:Kit.Fg}"/>
                <Setter Property="Background" Value="{x:Static k:Kit.Panel2}"/>
                <Setter Property="Margin" Value="0,0,6,0"/>
                <Setter Property="Padding" Value="12,5"/>
                <Setter Property="Cursor" Value="Hand"/>
                <Setter Property="Template">
                  <Setter.Value>
                    <ControlTemplate TargetType="RadioButton">
                      <Border x:Name="b" Background="{TemplateBinding Background}" CornerRadius="14" Padding="{TemplateBinding Padding}">
                        <ContentPresenter HorizontalAlignment="{TemplateBinding HorizontalContentAlignment}" VerticalAlignment="Center"/>
                      </Border>
                      <ControlTemplate.Triggers>
                        <Trigger Property="IsMouseOver" Value="True"><Setter TargetName="b" Property="Background" Value="{x:Static k:Kit.Hover}"/></Trigger>
                        <Trigger Property="IsChecked" Value="True">
                          <Setter TargetName="b" Property="Background" Value="{x:Static k:Kit.Accent}"/>
                          <Setter Property="Foreground" Value="White"/>
                        </Trigger>
                        <Trigger Property="IsEnabled" Value="False"><Setter TargetName="b" Property="Opacity" Value="0.5"/></Trigger>
                      </ControlTemplate.Triggers>
                    </ControlTemplate>
                  </Setter.Value>
                </Setter>
              </Style>
              <Style x:Key="Nav" TargetType="RadioButton" BasedOn="{StaticResource Pill}">
                <Setter Property="Background" Value="Transparent"/>
                <Setter Property="Margin" Value="0,0,0,4"/>
                <Setter Property="Padding" Value="14,8"/>
                <Setter Property="FontSize" Value="13.5"/>
                <Setter Property="HorizontalContentAlignment" Value="Left"/>
              </Style>
            </ResourceDictionary>
            """);
    }

    // ---- building blocks ------------------------------------------------------------

    /// <summary>A line of text. Italic text is a note and wraps; other text wraps only when asked.</summary>
    public static TextBlock T(string text, double size = 13, Brush? color = null, bool bold = false, bool italic = false, bool wrap = false)
    {
        var t = new TextBlock
        {
            Text = text, FontSize = size,
            TextWrapping = wrap || italic ? TextWrapping.Wrap : TextWrapping.NoWrap,
            TextTrimming = wrap || italic ? TextTrimming.None : TextTrimming.CharacterEllipsis,
        };
        if (color != null) t.Foreground = color;
        if (bold) t.FontWeight = FontWeights.SemiBold;
        if (italic) t.FontStyle = FontStyles.Italic;
        return t;
    }

    /// <summary>Elements one under the other, gap pixels apart.</summary>
    public static StackPanel Stack(double gap, params UIElement[] items) => Spaced(new StackPanel(), items, new Thickness(0, gap, 0, 0));

    /// <summary>Elements side by side, gap pixels apart, centred on one line.</summary>
    public static StackPanel Inline(double gap, params UIElement[] items)
    {
        var s = Spaced(new StackPanel { Orientation = Orientation.Horizontal }, items, new Thickness(gap, 0, 0, 0));
        foreach (FrameworkElement e in s.Children) e.VerticalAlignment = VerticalAlignment.Center;
        return s;
    }

    private static StackPanel Spaced(StackPanel s, UIElement[] items, Thickness gap)
    {
        for (int i = 0; i < items.Length; i++)
        {
            if (i > 0 && items[i] is FrameworkElement f && f.Margin == default) f.Margin = gap;
            s.Children.Add(items[i]);
        }
        return s;
    }

    /// <summary>Elements sharing a row in equal columns.</summary>
    public static Grid Row(params UIElement[] items)
    {
        var g = new Grid();
        for (int i = 0; i < items.Length; i++)
        {
            g.ColumnDefinitions.Add(new ColumnDefinition());
            Grid.SetColumn(items[i], i);
            g.Children.Add(items[i]);
        }
        return g;
    }

    /// <summary>Something on the left, and a button with its note on the right.</summary>
    public static DockPanel Bar(UIElement left, Button action, TextBlock note)
    {
        var bar = new DockPanel();
        note.MaxWidth = 460;
        var right = Inline(10, note, action);
        DockPanel.SetDock(right, Dock.Right);
        bar.Children.Add(right);
        bar.Children.Add(left);
        return bar;
    }

    public static Border Card(UIElement child, double padding = 16) => new()
    {
        Background = Panel, BorderBrush = Line, BorderThickness = new Thickness(1),
        CornerRadius = new CornerRadius(8), Padding = new Thickness(padding), Child = child,
    };

    /// <summary>A card with a heading.</summary>
    public static Border Titled(string title, UIElement body) => Card(Stack(12, T(title, 15, bold: true), body), 18);

    public static TextBlock Caption(string text) => T(text, 12, Dim, bold: true);

    public static Border Swatch(Brush brush) => new()
    {
        Width = 10, Height = 10, CornerRadius = new CornerRadius(2.5), Background = brush,
        VerticalAlignment = VerticalAlignment.Center,
    };

    public static Button Ghost(string text) => new() { Content = text, Style = (Style)Application.Current.FindResource("Ghost") };

    /// <summary>A row of choices, one of them picked; changed gets the value of the one the user picks.</summary>
    public static StackPanel Pills((string Label, int Value)[] items, int selected, Action<int> changed)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal };
        var group = "AtlasPills" + Guid.NewGuid().ToString("N");
        var style = (Style)Application.Current.FindResource("Pill");
        foreach (var (label, value) in items)
        {
            var b = new RadioButton { Content = label, GroupName = group, Style = style, IsChecked = value == selected };
            b.Checked += (_, _) => changed(value);
            row.Children.Add(b);
        }
        return row;
    }

    /// <summary>What a page shows instead of its content while there is no scan.</summary>
    public static Border NoScan() => Card(Stack(6,
        T("Nothing scanned yet", 15, bold: true),
        T("Scan a drive or folder on the Map page, then come back here.", 12.5, Dim)), 18);

    /// <summary>What a page that needs a licence shows without one.</summary>
    public static Border Locked() => Card(Stack(6,
        T("This page needs a licence", 15, bold: true),
        T(Licensing.ShortLabel(Licensing.Status), 12.5, Dim, wrap: true),
        T("With a licence, Atlas charts how full each drive has been over time and lists the folders that grew or shrank between two scans.", 12.5, Dim, italic: true)), 18);

    /// <summary>Asks where to save a CSV, writes it with write (which returns how many lines), and says how it went in note.</summary>
    public static void RunExport(TextBlock note, string name, string what, Func<string, int> write)
    {
        var dialog = new SaveFileDialog
        {
            FileName = $"{name}-{DateTime.Now:yyyy-MM-dd}.csv", DefaultExt = ".csv", Filter = "CSV file (*.csv)|*.csv",
        };
        if (dialog.ShowDialog() != true) return;
        try
        {
            int n = write(dialog.FileName);
            note.Text = $"{n:N0} {what} written to {dialog.FileName}";
            note.Foreground = Good;
        }
        catch (Exception e)
        {
            Log.Write($"Export to {dialog.FileName}: {e.Message}");
            note.Text = $"The export failed: {e.Message}";
            note.Foreground = Bad;
        }
    }
}
