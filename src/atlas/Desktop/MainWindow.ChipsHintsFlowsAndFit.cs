/*
 * Builds the composer's attachment chips and its "/" and "@" hint list, and parses an "@Name body"
 * message into a member and body. It also switches a session's local-only mode through the backend
 * and opens the workflow overview windows, kept in _flows one per session and fed by LoadFlow.
 * InitLayout wires size events so that window, composer, welcome and splitter changes feed
 * FitWindow, FitPanel and FitColumn, which share the layout fields _narrow, _sidebarStepped,
 * _panelWidth and _column. BindPanel resets the side panel when a session is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Atlas.Desktop.Settings;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Atlas.Desktop.Flow;
using Atlas.Desktop.Rendering;
using Atlas.Protocol;
using static Atlas.Desktop.Rendering.Theme;

namespace Atlas.Desktop;

/// <summary>The application window: navigation, conversation, composer and side panel.</summary>
public sealed partial class MainWindow : Window
{
    /// <summary>
    /// Builds one removable pill for a pending attachment; the glyph, text and colours come from
    /// the upload state, the error and the kind of saved JSON.
    /// </summary>
    Border Chip(PendingFile file)
    {
        var saved = file.Saved;
        // The kind is judged only by whether the saved JSON has an "image" or "folder" property;
        // if both were present, the folder glyph wins.
        var isImage = saved is { } image && image.TryGetProperty("image", out _);
        var isFolder = saved is { } folder && folder.TryGetProperty("folder", out _);

        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        row.Children.Add(new FontIcon
        {
            Glyph = isFolder ? "\uE8B7" : isImage ? "\uEB9F" : "\uE8A5",
            FontSize = 12,
            Foreground = Brush(Root, file.Error is null ? "AtlasMuted" : "AtlasDanger"),
            VerticalAlignment = VerticalAlignment.Center
        });
        // Uploading takes precedence over an error, so an uploading file shows only "name …";
        // otherwise a file "a.pdf" with error "too big" reads "a.pdf ✗ too big".
        var name = file.Uploading
            ? file.Name + " …"
            : file.Error is { } error ? file.Name + " ✗ " + error : file.Name;
        row.Children.Add(new TextBlock
        {
            Text = name,
            FontSize = 12.5,
            MaxWidth = 280,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Brush(Root, file.Error is null ? "AtlasText" : "AtlasDanger")
        });

        var remove = new Button
        {
            Style = (Style)Application.Current.Resources["GhostButton"],
            Content = new FontIcon { Glyph = "\uE711", FontSize = 9, Foreground = Brush(Root, "AtlasMuted") },
            Padding = new Thickness(5),
            VerticalAlignment = VerticalAlignment.Center
        };
        ToolTipService.SetToolTip(remove, "移除");
        AutomationProperties.SetName(remove, "移除 " + file.Name);
        remove.Click += (_, _) =>
        {
            // The file is removed from whichever session is active when the button is clicked,
            // then the chip list and composer are refreshed to match.
            _active?.Attachments.Remove(file);
            SyncAttachments();
            SyncComposer();
        };
        row.Children.Add(remove);

        var chip = new Border
        {
            Child = row,
            Background = Brush(Root, "AtlasHover"),
            CornerRadius = new CornerRadius(12),
            Padding = new Thickness(10, 2, 3, 2)
        };
        // The text is trimmed at 280 pixels, so the tooltip carries the full error or label.
        ToolTipService.SetToolTip(chip, file.Error ?? name);
        return chip;
    }

    /// <summary>Collect both mention syntaxes: built-in commands starting with /, and team members starting with @.</summary>
    private void SyncHints()
    {
        Hints.Children.Clear();
        var text = Input.Text;
        // Hints appear only with an active session and while the input has no whitespace, so
        // typing a space after a command or name clears the list.
        var view = _active is { } active && !text.Any(char.IsWhiteSpace) ? active : null;
        // Matching is an ordinal, case-sensitive prefix test on the text after the first
        // character; a bare "/" or "@" leaves an empty prefix and lists everything, with built-in
        // commands ahead of the session's own and duplicates kept.
        var items = view is null ? new List<(string Name, string Description)>()
            : text.StartsWith('/')
            ? BuiltInCommands.Concat(view.CommandHints).Where(hint => hint.Item1.StartsWith(text[1..], StringComparison.Ordinal))
                .Select(hint => ("/" + hint.Item1, hint.Item2)).ToList()
            : text.StartsWith('@')
            ? (view.Team?.Members ?? []).Where(member => member.Name.StartsWith(text[1..], StringComparison.Ordinal))
                .Select(member => ("@" + member.Name, "直接发给这个成员，不经过负责人")).ToList()
            : [];
        // The scroll host collapses when nothing matches, so an empty list takes no space.
        HintsScroll.Visibility = items.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        foreach (var (name, description) in items)
        {
            var content = new Grid { ColumnSpacing = 10 };
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            content.Children.Add(new TextBlock
            {
                Text = name,
                FontFamily = Mono,
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Foreground = Brush(Root, "AtlasText")
            });
            var hint = new TextBlock
            {
                Text = description,
                FontSize = 12.5,
                Foreground = Brush(Root, "AtlasMuted"),
                TextTrimming = TextTrimming.CharacterEllipsis,
                VerticalAlignment = VerticalAlignment.Center
            };
            Grid.SetColumn(hint, 1);
            content.Children.Add(hint);
            var item = new Button
            {
                Style = (Style)Application.Current.Resources["GhostButton"],
                Content = content,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Padding = new Thickness(8, 5, 8, 5)
            };
            AutomationProperties.SetName(item, name);
            item.Click += (_, _) =>
            {
                // The inserted text ends with a space, so the next SyncHints call sees whitespace
                // and empties the list; the caret is placed after that space.
                Input.Text = name + " ";
                Input.SelectionStart = Input.Text.Length;
                Input.Focus(FocusState.Programmatic);
            };
            Hints.Children.Add(item);
        }
    }

    /// <summary>The conversation partner: either one specified with @Name, or the coordinator by default.</summary>
    static (string Name, string Body)? MentionOf(SessionView view, string text)
    {
        // Needs "@", a name without spaces, whitespace, then a non-empty body that may span lines;
        // "@ana  hi\nthere" gives ("ana", "hi\nthere"), while an unknown name, a missing team or a
        // case mismatch yields null.
        var match = System.Text.RegularExpressions.Regex.Match(text.Trim(), @"^@(\S+)\s+([\s\S]+)$");
        return match.Success && view.Team?.Members.Any(member => member.Name == match.Groups[1].Value) == true
            ? (match.Groups[1].Value, match.Groups[2].Value.Trim())
            : null;
    }

    async void ToggleLocalOnly(object sender, RoutedEventArgs e)
    {
        if (_active is not { } view) return;
        // on is the requested new state, the opposite of the current one; the dialog wording
        // depends on it, and enabling lists the configured local models or, when none exist, tells
        // the user to add one.
        var on = !view.LocalOnly;
        var available = _models.Where(model => model.Local).Select(model => model.Name).ToList();
        var ui = new Ui(Root);
        var confirmed = on
            ? await ui.Confirm("只用本地模型",
                "以后这个文件夹（包括子文件夹）里的对话只会用本地模型，文件内容和对话不会发给云端模型。" +
                (available.Count > 0
                    ? "可用的本地模型：" + string.Join("、", available) + "。"
                    : "现在还没有本地模型：请先在模型设置里添加，例如 Ollama（http://127.0.0.1:11434/v1）。") +
                "联网搜索、文献检索这类工具仍会把查询词发到对应的网站。",
                "只用本地模型")
            : await ui.Confirm("取消“只用本地模型”",
                "取消后，这个文件夹里的对话可以使用云端模型，文件内容会发给所选的模型服务商。",
                "取消限制");
        if (!confirmed) return;
        // If the call returns nothing, the view is left unchanged.
        if (await Rpc(view, id => Client.SetLocalOnly(id, on)) is not { } raw) return;
        // The new state is stored on the view even if the user has since switched sessions, but
        // the header and composer are redrawn only when it is still the active one.
        view.UseState(RpcState.From(raw));
        if (!ReferenceEquals(view, _active)) return;
        SyncHeader();
        SyncComposer();
    }

    void OpenFlow(SessionView view)
    {
        // Views are compared by reference, so a session already showing its overview just brings
        // that window forward.
        if (_flows.FirstOrDefault(w => ReferenceEquals(w.View, view)) is { } open)
        {
            open.Activate();
            return;
        }
        try
        {
            var window = new FlowWindow(view, LoadFlow, Root.ActualTheme);
            // Removing on close lets the next OpenFlow for that session create a fresh window.
            window.Closed += (_, _) => _flows.Remove(window);
            _flows.Add(window);
            window.Activate();
        }
        catch (Exception ex)
        {
            // Construction failures are logged and shown to the user rather than escaping the
            // event handler.
            Log.Write($"flow window failed: {ex}");
            ShowError("打不开工作流全图：" + ex.Message);
        }
    }

    void CloseFlows()
    {
        // Iterates over a copy because each window's Closed handler removes it from _flows during
        // the loop.
        foreach (var window in _flows.ToList()) window.Close();
    }

    /// <summary>Snapshot the lead's conversation, every member's (read-only; failure marks only that member), and the task board.</summary>
    async Task<FlowData> LoadFlow(SessionView view)
    {
        // Requests run one after another; a failure fetching the lead's history is not caught here
        // and fails the whole load.
        if (_core is null) throw new InvalidOperationException("Atlas 后端还没有启动");
        var leadId = _core.NextId();
        var lead = (LocalResultMessage)await _core.RequestAsync(leadId, Client.History(leadId, view.Id));
        var members = new List<(TeamMember Member, IReadOnlyList<JsonElement> History)>();
        foreach (var member in view.Team?.Members ?? [])
        {
            try
            {
                var id = _core.NextId();
                var result = (LocalResultMessage)await _core.RequestAsync(id, Client.AgentHistory(id, view.Id, member.Name));
                members.Add((member, ReadItems(result.Result)));
            }
            catch (CoreException)
            {
                // This member's record is unreadable; its column opens empty rather than failing the whole picture.
                members.Add((member, Array.Empty<JsonElement>()));
            }
        }
        // The task board and running flag are read from the view as it is at the end of the loads,
        // and a missing team gives an empty task list.
        return new FlowData(ReadItems(lead.Result), members, view.Team?.Tasks ?? [], view.Running);
    }

    /// <summary>
    /// Card button with an icon, a title with a wrapping description, and a trailing arrow, laid
    /// out in three grid columns.
    /// </summary>
    Button FlowEntry(SessionView view)
    {
        var content = new Grid { ColumnSpacing = 12 };
        content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var glyph = new Border
        {
            Width = 34, Height = 34, CornerRadius = new CornerRadius(10),
            Background = Brush(Root, "AtlasPurpleSoft"),
            Child = new FontIcon { Glyph = "\uE9D9", FontSize = 16, Foreground = Brush(Root, "AtlasPurple") }
        };
        content.Children.Add(glyph);

        var labels = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Spacing = 1 };
        labels.Children.Add(new TextBlock { Text = "工作流全图", FontSize = 14, FontWeight = FontWeights.SemiBold });
        labels.Children.Add(new TextBlock
        {
            Text = "整屏查看谁收到了什么、做了哪些步骤、把结果交给了谁",
            FontSize = 12,
            Foreground = Brush(Root, "AtlasMuted"),
            TextWrapping = TextWrapping.Wrap
        });
        Grid.SetColumn(labels, 1);
        content.Children.Add(labels);

        var arrow = new FontIcon { Glyph = "\uE8A7", FontSize = 13, Foreground = Brush(Root, "AtlasMuted") };
        Grid.SetColumn(arrow, 2);
        content.Children.Add(arrow);

        var entry = new Button
        {
            Style = (Style)Application.Current.Resources["CardButton"],
            Content = content,
            Padding = new Thickness(12, 10, 14, 10),
            Margin = new Thickness(0, 10, 0, 0),
            HorizontalContentAlignment = HorizontalAlignment.Stretch
        };
        AutomationProperties.SetName(entry, "工作流全图");
        // Opens the overview for the view captured when the card was built, not the session active
        // at click time.
        entry.Click += (_, _) => { if (view is not null) OpenFlow(view); };
        return entry;
    }

    /// <summary>
    /// The menu route always targets the session active at click time.
    /// </summary>
    void OpenFlowFromMenu(object sender, RoutedEventArgs e) { if (_active is { } view) OpenFlow(view); }

    private void InitLayout()
    {
        Root.SizeChanged += (_, _) => FitWindow();
        Messages.SizeChanged += (_, _) => FitColumn();
        Messages.Loaded += (_, _) => FitColumn(force: true);
        Composer.SizeChanged += (_, e) =>
        {
            // ApplyComposer runs only when the width crosses 440, not on every resize.
            var narrow = e.NewSize.Width < 440;
            if (narrow == _composerNarrow) return;
            _composerNarrow = narrow;
            ApplyComposer();
        };
        // A welcome area 1500 wide gives (1500 - 80) * 0.64 = 908.8; one 1000 wide gives 588.8,
        // which is raised to 780.
        Welcome.SizeChanged += (_, e) => WelcomeBody.MaxWidth = Math.Clamp((e.NewSize.Width - 80) * 0.64, 780, 1040);
        PanelSplitter.Dragged += dx =>
        {
            // Dragging right (positive dx) narrows the panel, never below 320; the stored width
            // switches FitPanel from its default sizing to the user's choice.
            _panelWidth = Math.Max(320, SidePanel.Width - dx);
            FitPanel();
        };
    }

    /// <summary>Sidebar hides below NarrowWindow; the side panel caps at ConversationRoom of conversation.</summary>
    private void FitWindow()
    {
        // _sidebarStepped records that narrowing hid the sidebar, so widening reopens it only in
        // that case and only if the saved preference says open; save: false leaves that preference
        // alone.
        var narrow = Root.ActualWidth < NarrowWindow;
        if (narrow != _narrow)
        {
            _narrow = narrow;
            if (narrow && SidebarPanel.Visibility == Visibility.Visible)
            {
                ShowSidebar(false, save: false);
                _sidebarStepped = true;
            }
            else if (!narrow && _sidebarStepped)
            {
                _sidebarStepped = false;
                if (Prefs.Current.SidebarOpen) ShowSidebar(true, save: false);
            }
        }
        // Runs on every window resize, not only when the narrow state flips.
        FitPanel();
    }

    private void FitPanel()
    {
        var width = Root.ActualWidth;
        // Width is zero before the first layout pass, so sizing waits until then.
        if (width <= 0) return;
        var remaining = width - (_sidebarShown ? SidebarWidth : 0);
        // Without a user width the cap is the smaller of (remaining minus ConversationRoom) and
        // 45% of remaining; a user width is capped only by ConversationRoom.
        var cap = _panelWidth is null ? Math.Min(remaining - ConversationRoom, remaining * 0.45) : remaining - ConversationRoom;
        // By default the panel wants 32% of the window, held between 520 and 680: 1400 wide gives
        // 448, raised to 520.
        var wanted = _panelWidth ?? Math.Clamp(width * 0.32, 520, 680);
        // The 320 floor is applied last, so on very narrow windows it beats the cap.
        SidePanel.Width = Math.Max(320, Math.Min(wanted, cap));
    }

    private void FitColumn(bool force = false)
    {
        var available = Messages.ActualWidth - Messages.Padding.Left - Messages.Padding.Right;
        if (available <= 0) return;
        var column = Math.Round(ChatColumn.Width(available, Prefs.Current.Width == "wide"));
        // Changes under one pixel are ignored unless forced, as on Loaded, when the column must be
        // applied once.
        if (!force && Math.Abs(column - _column) < 1) return;
        _column = column;
        // The items panel can be absent before items are realised, in which case only the composer
        // and ask card are constrained.
        if (Messages.ItemsPanelRoot is FrameworkElement panel) panel.MaxWidth = column;
        Composer.MaxWidth = AskCard.MaxWidth = column;
        // Bubbles get 78% of the column but at least 620: a 1000-pixel column gives 780.
        ChatColumn.Current.Bubble = Math.Round(Math.Max(620, column * 0.78));
    }

    private void InitPanel()
    {
        MarkdownView.PageRequested += PageRequested;
        // File links from rendered markdown open a preview only while a session is active.
        MarkdownView.FileRequested += (_, path, line) => { if (_active is not null) OpenPreview(path, line: line); };
        PanelTabs.SelectedItem = ChangesTab;
    }

    /// <summary>
    /// Points the panel at the newly shown session, clears the diff, git list and preview left from
    /// the previous one, then reloads git information.
    /// </summary>
    private void BindPanel(SessionView view)
    {
        ChangesList.ItemsSource = view.Changes;
        SyncChanges();
        _diffShown = null;
        DiffHost.Children.Clear();
        DiffHeader.Visibility = Visibility.Collapsed;
        GitList.ItemsSource = null;
        GitNote.Visibility = Visibility.Collapsed;
        ClearPreview();
        RefreshGit();
    }
}
