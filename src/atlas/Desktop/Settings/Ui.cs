using System.Globalization;
using System.Text.Json;
using Atlas.Desktop.Rendering;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace Atlas.Desktop.Settings;

/// <summary>
/// The settings pages' building blocks: headings, setting rows, fields, buttons, status lines and
/// dialogs in the pages' one style, with theme brushes read from the page that owns them. The static
/// half reads the local API's JSON replies.
/// </summary>
public sealed class Ui(FrameworkElement owner)
{
    // A busy button waits here for the next word on its status line.
    private readonly Dictionary<TextBlock, Button> _busy = new();

    // ---- reading replies ----

    /// <summary>A property as text: a string as is, a number or boolean as written, else "".</summary>
    public static string Str(JsonElement e, string name) =>
        e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v)
            ? v.ValueKind switch
            {
                JsonValueKind.String => v.GetString() ?? "",
                JsonValueKind.Number or JsonValueKind.True or JsonValueKind.False => v.GetRawText(),
                _ => "",
            }
            : "";

    public static bool Bool(JsonElement e, string name) =>
        e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.True;

    public static int Int(JsonElement e, string name) =>
        e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out var n) ? n : 0;

    /// <summary>The JSON text of a property ("" when missing), e.g. a number exactly as the reply wrote it.</summary>
    public static string Raw(JsonElement e, string name) =>
        e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind != JsonValueKind.Null
            ? v.ValueKind == JsonValueKind.String ? v.GetString() ?? "" : v.GetRawText()
            : "";

    public static List<string> Strings(JsonElement e, string name) =>
        Items(e, name).Where(item => item.ValueKind == JsonValueKind.String).Select(item => item.GetString()!).ToList();

    public static List<JsonElement> Items(JsonElement e, string name) =>
        e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.Array
            ? v.EnumerateArray().Select(item => item.Clone()).ToList()
            : [];

    /// <summary>What a conversation's profile is called on screen.</summary>
    public static string ProfileLabel(string profile) => profile switch
    {
        "coding" or "" => "编程",
        "research" => "科研",
        "assistant" => "助手",
        _ => profile,
    };

    // ---- text ----

    public Brush B(string key) => Theme.Brush(owner, key);

    public TextBlock Title(string text, double size = 20) => new()
    {
        Text = text, FontSize = size, FontWeight = FontWeights.SemiBold, Foreground = B("AtlasText"),
        Margin = new Thickness(0, 0, 0, 4), TextWrapping = TextWrapping.Wrap,
    };

    public TextBlock Heading(string text) => new()
    {
        Text = text, FontSize = 15, FontWeight = FontWeights.SemiBold, Foreground = B("AtlasText"),
        Margin = new Thickness(0, 12, 0, 0), TextWrapping = TextWrapping.Wrap,
    };

    public TextBlock Label(string text) => new()
    {
        Text = text, FontSize = 13, FontWeight = FontWeights.SemiBold, Foreground = B("AtlasText"),
    };

    public TextBlock Muted(string text, double size = 13) => new()
    {
        Text = text, FontSize = size, Foreground = B("AtlasMuted"), TextWrapping = TextWrapping.Wrap,
    };

    public TextBlock Mono(string text) => new()
    {
        Text = text, FontFamily = Theme.Mono, FontSize = 12.5, Foreground = B("AtlasText"),
        IsTextSelectionEnabled = true, TextWrapping = TextWrapping.Wrap,
    };

    /// <summary>A key combination as key caps: "Ctrl + V".</summary>
    public StackPanel Keys(string keys)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4, VerticalAlignment = VerticalAlignment.Center };
        foreach (var key in keys.Split('+', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries))
            row.Children.Add(new Border
            {
                Padding = new Thickness(7, 2, 7, 2), CornerRadius = new CornerRadius(5), BorderThickness = new Thickness(1),
                BorderBrush = B("AtlasBorderStrong"), Background = B("AtlasCode"),
                Child = new TextBlock { Text = key, FontSize = 12, FontFamily = Theme.Mono, Foreground = B("AtlasText") },
            });
        return row;
    }

    public Border Chip(string text) => new()
    {
        Padding = new Thickness(8, 1, 8, 2), CornerRadius = new CornerRadius(10), VerticalAlignment = VerticalAlignment.Center,
        Background = B("AtlasAccentSoft"),
        Child = new TextBlock { Text = text, FontSize = 11.5, Foreground = B("AtlasAccent") },
    };

    // ---- status lines ----

    /// <summary>An empty status line; it shows once something is said on it.</summary>
    public TextBlock Status() => new() { FontSize = 12.5, TextWrapping = TextWrapping.Wrap, Visibility = Visibility.Collapsed };

    /// <summary>Says how an action went: green when ok, red when not; "" clears the line.</summary>
    public void Say(TextBlock status, string text, bool ok = true)
    {
        Release(status);
        status.Text = text;
        status.Foreground = B(ok ? "AtlasOk" : "AtlasDanger");
        status.Visibility = text.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    public void Done(TextBlock status, string text, bool error = false) => Say(status, text, !error);

    public void Saved(TextBlock status) => Say(status, "已保存。");

    /// <summary>The status line says the work is under way.</summary>
    public void Busy(TextBlock status)
    {
        status.Text = "正在保存…";
        status.Foreground = B("AtlasMuted");
        status.Visibility = Visibility.Visible;
    }

    /// <summary>The button stays off until the status line next says how it went.</summary>
    public void Busy(Button button, TextBlock status, string text)
    {
        button.IsEnabled = false;
        _busy[status] = button;
        Busy(status);
        status.Text = text;
    }

    /// <summary>Runs the work with the button off and the status saying so; a failure is said on the status line.</summary>
    public async Task Busy(Button button, string text, TextBlock status, Func<Task> work)
    {
        Busy(button, status, text);
        try
        {
            await work();
            if (status.Text == text) Say(status, "");
        }
        catch (Exception error) { Say(status, error.Message, false); }
        finally { Release(status); }
    }

    private void Release(TextBlock status)
    {
        if (_busy.Remove(status, out var button)) button.IsEnabled = true;
    }

    // ---- buttons ----

    public Button Button(string text, string style, RoutedEventHandler? click = null)
    {
        var button = new Button { Content = text, Style = (Style)Application.Current.Resources[style] };
        AutomationProperties.SetName(button, text);
        if (click is not null) button.Click += click;
        return button;
    }

    public Button Primary(string text, RoutedEventHandler? click = null) => Button(text, "PrimaryButton", click);

    /// <summary>Copies the text to the clipboard, then says so for a moment.</summary>
    public Button Copy(string text, string label = "复制")
    {
        var button = Button(label, "GhostButton");
        button.Click += async (_, _) =>
        {
            var package = new Windows.ApplicationModel.DataTransfer.DataPackage();
            package.SetText(text);
            Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(package);
            button.Content = "已复制";
            await Task.Delay(1500);
            button.Content = label;
        };
        return button;
    }

    // ---- layout ----

    public StackPanel Row(params UIElement[] items)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        foreach (var item in items) row.Children.Add(item);
        return row;
    }

    public Border Card(UIElement child, double padding = 16) => new()
    {
        Child = child, Padding = new Thickness(padding), CornerRadius = new CornerRadius(12), BorderThickness = new Thickness(1),
        BorderBrush = B("AtlasBorder"), Background = B("AtlasCard"),
    };

    /// <summary>Setting rows in one card, divided by thin lines.</summary>
    public Border Rows(params UIElement[] rows)
    {
        var stack = new StackPanel();
        for (int i = 0; i < rows.Length; i++)
        {
            if (i > 0) stack.Children.Add(new Border { Height = 1, Background = B("AtlasBorder"), Margin = new Thickness(0, 10, 0, 10) });
            stack.Children.Add(rows[i]);
        }
        return Card(stack);
    }

    /// <summary>A setting: its name and a line about it on the left, its control on the right.</summary>
    public Grid Setting(string title, string? hint, UIElement control)
    {
        var grid = new Grid { ColumnSpacing = 16 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var words = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
        words.Children.Add(new TextBlock { Text = title, FontSize = 14, Foreground = B("AtlasText"), TextWrapping = TextWrapping.Wrap });
        if (hint is { Length: > 0 }) words.Children.Add(Muted(hint, 12.5));
        grid.Children.Add(words);
        if (control is FrameworkElement element) element.VerticalAlignment = VerticalAlignment.Center;
        Grid.SetColumn((FrameworkElement)control, 1);
        grid.Children.Add(control);
        return grid;
    }

    /// <summary>A labelled input, with a help line and a link under it when given.</summary>
    public StackPanel Field(string label, UIElement control, string? help = null, string? url = null, string? link = null)
    {
        var field = new StackPanel { Spacing = 6 };
        field.Children.Add(Label(label));
        field.Children.Add(control);
        if (help is { Length: > 0 } || url is { Length: > 0 })
        {
            var line = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
            if (help is { Length: > 0 }) line.Children.Add(Muted(help, 12));
            if (url is { Length: > 0 } && Uri.TryCreate(url, UriKind.Absolute, out var address))
                line.Children.Add(new HyperlinkButton { Content = link ?? url, NavigateUri = address, Padding = new Thickness(0), FontSize = 12 });
            field.Children.Add(line);
        }
        return field;
    }

    /// <summary>A section that opens and closes, with a badge beside its title.</summary>
    public Expander Fold(string title, UIElement? badge, UIElement content, bool open)
    {
        var header = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        header.Children.Add(new TextBlock { Text = title, FontSize = 14, Foreground = B("AtlasText"), VerticalAlignment = VerticalAlignment.Center });
        if (badge is not null) header.Children.Add(badge);
        return new Expander
        {
            Header = header, Content = content, IsExpanded = open,
            HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch,
        };
    }

    /// <summary>A page of its own: title, a line about it, then its parts.</summary>
    public Grid Sheet(string title, string note, params UIElement[] parts)
    {
        var stack = new StackPanel { Spacing = 12 };
        stack.Children.Add(Title(title));
        stack.Children.Add(Muted(note));
        foreach (var part in parts) stack.Children.Add(part);
        return new Grid { Children = { stack } };
    }

    // ---- inputs ----

    public TextBox Text(string text, string placeholder, bool multiline = false, bool wrap = false, double height = 0)
    {
        var box = new TextBox { Text = text, PlaceholderText = placeholder, CornerRadius = new CornerRadius(8) };
        if (multiline || wrap || height > 0)
        {
            box.AcceptsReturn = true;
            box.TextWrapping = TextWrapping.Wrap;
        }
        if (height > 0) box.Height = height;
        return box;
    }

    public PasswordBox Secret(string placeholder) => new() { PlaceholderText = placeholder, CornerRadius = new CornerRadius(8) };

    public ToggleSwitch Switch(string name, bool on, Action<bool> changed)
    {
        var toggle = new ToggleSwitch { IsOn = on, OnContent = "", OffContent = "", MinWidth = 0 };
        AutomationProperties.SetName(toggle, name);
        toggle.Toggled += (_, _) => changed(toggle.IsOn);
        return toggle;
    }

    /// <summary>One of a few values, as a row of segments.</summary>
    public RadioButtons Segmented(string name, (string Value, string Text)[] options, string current, Action<string> changed)
    {
        var buttons = new RadioButtons { MaxColumns = options.Length };
        AutomationProperties.SetName(buttons, name);
        foreach (var (_, text) in options) buttons.Items.Add(text);
        buttons.SelectedIndex = Math.Max(0, Array.FindIndex(options, option => option.Value == current));
        buttons.SelectionChanged += (_, _) =>
        {
            if (buttons.SelectedIndex >= 0) changed(options[buttons.SelectedIndex].Value);
        };
        return buttons;
    }

    public ComboBox Combo(IEnumerable<(string Value, string Text)> choices, string current, Action<string> changed)
    {
        var list = choices.ToList();
        var box = new ComboBox { MinWidth = 220, CornerRadius = new CornerRadius(8), ItemsSource = list.Select(choice => choice.Text).ToList() };
        box.SelectedIndex = Math.Max(0, list.FindIndex(choice => choice.Value == current));
        box.SelectionChanged += (_, _) =>
        {
            if (box.SelectedIndex >= 0) changed(list[box.SelectedIndex].Value);
        };
        return box;
    }

    /// <summary>A pick from plain values, shown through <paramref name="label"/>; a width of 0 stretches.</summary>
    public ComboBox Choose(string[] items, Func<string, string> label, Action<string> changed, double width = 220)
    {
        var box = new ComboBox { CornerRadius = new CornerRadius(8), ItemsSource = items.Select(label).ToList(), SelectedIndex = 0 };
        if (width > 0) box.Width = width; else box.HorizontalAlignment = HorizontalAlignment.Stretch;
        box.SelectionChanged += (_, _) =>
        {
            if (box.SelectedIndex >= 0) changed(items[box.SelectedIndex]);
        };
        return box;
    }

    /// <summary>Radio tiles, one below the other.</summary>
    public StackPanel Choices(params RadioButton[] choices)
    {
        var stack = new StackPanel { Spacing = 6 };
        foreach (var choice in choices) stack.Children.Add(choice);
        return stack;
    }

    // ---- dialogs ----

    public async Task<bool> Confirm(string title, string text, string ok = "确定")
    {
        var dialog = new ContentDialog
        {
            XamlRoot = owner.XamlRoot, Title = title, RequestedTheme = owner.ActualTheme,
            Content = new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap },
            PrimaryButtonText = ok, CloseButtonText = "取消", DefaultButton = ContentDialogButton.Close,
        };
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    /// <summary>The dialog that edits a helper: its fields, the status line and the save step, which can keep the dialog open.</summary>
    public async void Dialog(string title, string note, UIElement name, UIElement description, UIElement model,
        UIElement limited, UIElement tools, UIElement instructions, TextBlock status,
        TypedEventHandler<ContentDialog, ContentDialogButtonClickEventArgs> save)
    {
        var body = new StackPanel { Spacing = 12, MinWidth = 520 };
        body.Children.Add(Muted(note));
        foreach (var part in new[] { name, description, model, limited, tools, instructions, status }) body.Children.Add(part);
        var dialog = new ContentDialog
        {
            XamlRoot = owner.XamlRoot, Title = title, RequestedTheme = owner.ActualTheme,
            Content = new ScrollViewer { Content = body, MaxHeight = 560, Padding = new Thickness(0, 0, 12, 0) },
            PrimaryButtonText = "保存", CloseButtonText = "取消", DefaultButton = ContentDialogButton.Primary,
            Resources = { ["ContentDialogMaxWidth"] = 720d },
        };
        dialog.PrimaryButtonClick += save;
        await dialog.ShowAsync();
    }
}
