using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Atlas.Core;

namespace Atlas.Ui;

/// <summary>The window: the pages down the side, the page that is shown on the right.</summary>
public sealed class MainWindow : Window
{
    private readonly PageBase[] _pages =
        [new MapPage(), new FilesPage(), new BreakdownPage(), new HogsPage(), new ChangesPage(), new SettingsPage()];
    private readonly Dictionary<PageBase, RadioButton> _buttons = new();
    private readonly ContentControl _host = new() { Focusable = false };
    private readonly ScrollViewer _scroll = new() { VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Focusable = false };
    private readonly TextBlock _title = Kit.T("", 22, bold: true);
    private PageBase? _current;

    public MainWindow()
    {
        Title = "Atlas";
        Width = 1320; Height = 860; MinWidth = 960; MinHeight = 620;
        WindowStartupLocation = WindowStartupLocation.CenterScreen;
        Background = Kit.Bg;
        Foreground = Kit.Fg;
        FontFamily = new FontFamily("Segoe UI");
        FontSize = 13;

        var nav = new StackPanel { Margin = new Thickness(14, 18, 14, 14) };
        var name = Kit.T("Atlas", 20, bold: true);
        name.Margin = new Thickness(14, 0, 0, 4);
        var tagline = Kit.T("Where did the space go?", 12, Kit.Dim);
        tagline.Margin = new Thickness(14, 0, 0, 22);
        nav.Children.Add(name);
        nav.Children.Add(tagline);
        var style = (Style)FindResource("Nav");
        foreach (var page in _pages)
        {
            var b = new RadioButton { Content = page.Title, GroupName = "AtlasPage", Style = style };
            b.Checked += (_, _) => Show(page);
            _buttons[page] = b;
            nav.Children.Add(b);
        }
        var side = new Border { Width = 210, Background = Kit.Panel, BorderBrush = Kit.Line, BorderThickness = new Thickness(0, 0, 1, 0), Child = nav };

        var main = new DockPanel { Margin = new Thickness(26, 18, 26, 18) };
        _title.Margin = new Thickness(0, 0, 0, 14);
        DockPanel.SetDock(_title, Dock.Top);
        main.Children.Add(_title);
        main.Children.Add(_host);

        var root = new DockPanel();
        DockPanel.SetDock(side, Dock.Left);
        root.Children.Add(side);
        root.Children.Add(main);
        Content = root;

        Kit.Navigate = title => { if (_pages.FirstOrDefault(p => p.Title == title) is { } page) Show(page); };
        // A finished scan, or a deletion, puts every page out of date; each catches up when it is next shown.
        Session.Changed += () => { foreach (var p in _pages) p.Invalidate(); };
        Show(_pages[0]);
    }

    private void Show(PageBase page)
    {
        if (ReferenceEquals(page, _current)) return;
        _current = page;
        _buttons[page].IsChecked = true;
        _title.Text = page.Title;
        // A page has one parent at a time, so the old one lets go first.
        _scroll.Content = null;
        _host.Content = null;
        if (page.Fills) _host.Content = page;
        else { _scroll.Content = page; _host.Content = _scroll; }
        page.Shown();
    }
}
