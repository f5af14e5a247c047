/*
 * Builds the sidebar's project groups and the status pane that describes the active session.
 * GroupBlock puts a folder header over an indented tree of open rows (OpenRow) and archived rows
 * (SavedRow), and both kinds of row share the Row button shell. Collapse state lives in
 * _collapsed, keyed by group key, so it survives re-renders. For status, OpenStatus draws straight
 * away and then fetches fresh state; RenderStatus merges requests into one dispatcher pass;
 * _statusClock drives TickStatus while a session runs. RenderStatusNow keeps one card per section
 * in _statusDom and rebuilds a card only when its signature string changes.
 */
namespace Atlas.Desktop;

// The Windows shell: sessions in the sidebar, rendered timeline, and composer.
//
// Each session owns its UI state (`SessionView`) while the core owns the session. Switching
// simply sets a different view active.

using System.ComponentModel;
using System.Text.Json;
using Atlas.Desktop.Rendering;
using Atlas.Protocol;
using Microsoft.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

public sealed partial class MainWindow
{
    /// <summary>
    /// Reads the collapsed flag from _collapsed instead of holding it locally, so a rebuilt block
    /// keeps the user's choice; fresh only adds the entrance animation.
    /// </summary>
    private UIElement GroupBlock(Group group, bool fresh)
    {
        var collapsed = _collapsed.Contains(group.Key);
        // 项目（文件夹）折叠行 + 缩进的子树。
        // 行内是「▾ ⌂ 标题 N」——N 是这个项目下的会话总数；树线用 1px 分隔色竖线。
        var chevron = new FontIcon { Glyph = "\uE70D", FontSize = 10, Foreground = Theme.Brush(Root, "AtlasMuted"), Rotation = collapsed ? -90 : 0 };
        // Header columns are a fixed 14px chevron slot, an auto-width icon, a star-width label
        // that trims with an ellipsis, and an auto-width count pinned to the right.
        var head = new Grid { ColumnSpacing = 8 };
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(14) });
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        head.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        head.Children.Add(chevron);
        var icon = new FontIcon { Glyph = group.Home ? "\uE8BD" : "\uE8B7", FontSize = 13, Foreground = Theme.Brush(Root, "AtlasMuted") };
        Grid.SetColumn(icon, 1);
        head.Children.Add(icon);
        var label = new TextBlock { Text = group.Label, FontSize = 14, FontWeight = FontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis };
        Grid.SetColumn(label, 2);
        head.Children.Add(label);
        // The count adds open and saved sessions before the 30-row cap below, so 2 open and 45
        // saved shows 47 while only 32 rows are listed.
        var count = new TextBlock { Text = $"{group.Open.Count + group.Saved.Count}", FontSize = 12, Foreground = Theme.Brush(Root, "AtlasFaint"), VerticalAlignment = VerticalAlignment.Center };
        Grid.SetColumn(count, 3);
        head.Children.Add(count);
        var folder = new Button { Style = (Style)Application.Current.Resources["GhostButton"], Content = head, HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch, Padding = new Thickness(8, 7, 10, 7) };
        // The home group has no folder to show, so it gets fixed text; any other group shows its
        // key.
        ToolTipService.SetToolTip(folder, group.Home ? "没有选文件夹的对话" : group.Key);

        // 这个项目的历史：开着的在上（带状态圆点），存档的在下（悬停显示删除）。
        var records = new StackPanel { Spacing = 2, Padding = new Thickness(14, 2, 0, 6) };
        foreach (var view in group.Open) records.Children.Add(OpenRow(view));
        // At most the first 30 archived entries become rows; the rest are counted but not
        // rendered.
        foreach (var entry in group.Saved.Take(30)) records.Children.Add(SavedRow(entry));

        // The 1px border and the records panel share one grid cell, so the border draws the tree
        // line down the left edge and the records' 14px left padding keeps text clear of it.
        var tree = new Grid { Visibility = collapsed ? Visibility.Collapsed : Visibility.Visible, Margin = new Thickness(14, 0, 0, 0) };
        tree.Children.Add(new Border { Width = 1, HorizontalAlignment = HorizontalAlignment.Left, Background = Theme.Brush(Root, "AtlasBorder"), Margin = new Thickness(0, 2, 0, 8) });
        tree.Children.Add(records);
        // The toggle reads the tree's current visibility, not the captured collapsed value, so
        // repeated clicks alternate correctly; it also updates _collapsed so the next render
        // agrees.
        folder.Click += (_, _) =>
        {
            var open = tree.Visibility == Visibility.Visible;
            if (open) _collapsed.Add(group.Key); else _collapsed.Remove(group.Key);
            tree.Visibility = open ? Visibility.Collapsed : Visibility.Visible;
            Motion.Turn(chevron, open ? -90 : 0);
            // The rise animation runs only when expanding; collapsing hides the tree at once.
            if (!open) Motion.Rise(tree, 0, 200);
        };

        // 项目操作只作用于本次渲染捕获的实体；列表之后再变化也不会改目标。
        var hint = group.Home ? "新的聊天" : $"在 {group.Label} 里新建对话";
        var add = new Button { Style = (Style)Application.Current.Resources["GhostButton"], Content = new FontIcon { Glyph = "\uE710", FontSize = 11, Foreground = Theme.Brush(Root, "AtlasMuted") }, Padding = new Thickness(7), VerticalAlignment = VerticalAlignment.Center };
        ToolTipService.SetToolTip(add, hint);
        AutomationProperties.SetName(add, hint);
        // 直接在项目下新建：继承这个项目的目录和上一轮会话的角色，省掉重复选择。
        add.Click += async (_, _) => { _collapsed.Remove(group.Key); await OpenSession(group.Cwd, null, null, null, group.Open.LastOrDefault()?.Info.Profile ?? (group.Home ? "assistant" : "coding")); };

        var header = new Grid { ColumnSpacing = 2 };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.Children.Add(folder);
        Grid.SetColumn(add, 1);
        header.Children.Add(add);
        var block = new StackPanel();
        block.Children.Add(header);
        block.Children.Add(tree);
        // Only blocks flagged fresh animate in, so an ordinary re-render does not replay the
        // entrance.
        if (fresh) Motion.Rise(block, 0, 320);
        return block;
    }

    /// <summary>
    /// Active means reference identity with _active, not an equal id, so a row built for another
    /// SessionView instance is never highlighted.
    /// </summary>
    private Button OpenRow(SessionView view)
    {
        // Open rows deliberately share the same record structure, spacing, and
        // color as archived rows. Running and approval-waiting sessions get a
        // filled, pulsing dot; idle ones an outlined dot.
        var active = ReferenceEquals(view, _active);
        var face = new Grid { ColumnSpacing = 8 };
        face.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        face.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        face.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var waiting = Waiting(view); // 等你确认会盖过工作状态，最先被需要
        // When a session is both running and waiting, waiting wins, so the dot and caption use
        // AtlasWarn and read 等你确认.
        var hue = waiting ? "AtlasWarn" : "AtlasAccent";
        FrameworkElement mark = view.Running || waiting
            ? new Ellipse { Width = 7, Height = 7, Fill = Theme.Brush(Root, hue), VerticalAlignment = VerticalAlignment.Center }
            : new Ellipse { Width = 7, Height = 7, Stroke = Theme.Brush(Root, "AtlasFaint"), StrokeThickness = 1.2, VerticalAlignment = VerticalAlignment.Center };
        // The pulse is started on Loaded so the animation attaches once the dot is in the visual
        // tree.
        if (view.Running || waiting) mark.Loaded += (_, _) => Motion.Pulse(mark);
        face.Children.Add(mark);
        var copy = new StackPanel();
        copy.Children.Add(new TextBlock { Text = view.Title, FontSize = 14, TextTrimming = TextTrimming.CharacterEllipsis });
        if (view.Running || waiting)
            copy.Children.Add(new TextBlock { Text = waiting ? "等你确认" : "正在工作", FontSize = 11.5, Foreground = Theme.Brush(Root, hue) });
        Grid.SetColumn(copy, 1);
        face.Children.Add(copy);
        // 关闭不删历史：会话落回列表下半段的存档区；真删要去存档行。
        var close = new Button { Style = (Style)Application.Current.Resources["GhostButton"], Content = new FontIcon { Glyph = "\uE711", FontSize = 10, Foreground = Theme.Brush(Root, "AtlasMuted") }, Padding = new Thickness(6), VerticalAlignment = VerticalAlignment.Center, Opacity = active ? 1 : 0, OpacityTransition = new ScalarTransition { Duration = TimeSpan.FromMilliseconds(150) } };
        ToolTipService.SetToolTip(close, "关闭这个对话（会保存在历史里）");
        // With no core connected the click does nothing; otherwise the core is asked to close the
        // session by id.
        close.Click += async (_, _) => { if (_core is not null) await _core.SendAsync(Client.CloseSession(view.Id)); };
        Grid.SetColumn(close, 2);
        face.Children.Add(close);
        var row = Row(face, active);
        // Hover applies to both open and saved rows: the row height never changes;
        // only the trailing action fades from invisible to visible.
        row.PointerEntered += (_, _) => close.Opacity = 1;
        // The active value was captured when the row was built, so this restores the opacity from
        // that moment rather than from the current selection.
        row.PointerExited += (_, _) => close.Opacity = active ? 1 : 0;
        row.Click += (_, _) => Show(view);
        return row;
    }

    /// One archived conversation in the unified history tree.
    private Button SavedRow(HistoryEntry entry)
    {
        var copy = new StackPanel();
        copy.Children.Add(new TextBlock { Text = entry.Title, FontSize = 14, TextTrimming = TextTrimming.CharacterEllipsis });
        // An empty When string leaves out the secondary line entirely, so the row is one text line
        // tall.
        if (entry.When.Length > 0)
            copy.Children.Add(new TextBlock { Text = entry.When, FontSize = 11.5, Foreground = Theme.Brush(Root, "AtlasFaint"), Margin = new Thickness(0, 1, 0, 0) });
        var grid = new Grid { ColumnSpacing = 4 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.Children.Add(copy);
        // Delete starts fully transparent and is revealed only by the hover handlers below.
        var delete = new Button { Style = (Style)Application.Current.Resources["GhostButton"], Content = new FontIcon { Glyph = "\uE74D", FontSize = 11, Foreground = Theme.Brush(Root, "AtlasMuted") }, Padding = new Thickness(6), VerticalAlignment = VerticalAlignment.Center, Opacity = 0, OpacityTransition = new ScalarTransition { Duration = TimeSpan.FromMilliseconds(150) } };
        ToolTipService.SetToolTip(delete, "删除这个对话");
        AutomationProperties.SetName(delete, "删除这个对话");
        delete.Click += async (_, _) => await DeleteSaved(entry);
        Grid.SetColumn(delete, 1);
        grid.Children.Add(delete);
        var row = Row(grid, false);
        row.PointerEntered += (_, _) => delete.Opacity = 1;
        row.PointerExited += (_, _) => delete.Opacity = 0;
        // An empty Cwd is passed as null, and the session is reopened from the entry's stored
        // path.
        row.Click += async (_, _) => await OpenSession(entry.Cwd.Length > 0 ? entry.Cwd : null, entry.Path);
        return row;
    }

    /// <summary>
    /// The shared row shell stretches its content to full width; only the active row gets the
    /// AtlasActive brush, and every other row gets a transparent background.
    /// </summary>
    private Button Row(UIElement content, bool active) => new()
    {
        Style = (Style)Application.Current.Resources["GhostButton"],
        Content = content,
        HorizontalAlignment = HorizontalAlignment.Stretch,
        HorizontalContentAlignment = HorizontalAlignment.Stretch,
        Padding = new Thickness(12, 7, 6, 7),
        Background = active ? Theme.Brush(Root, "AtlasActive") : new SolidColorBrush(Colors.Transparent),
    };

    private TextBlock Hint(string text) => new()
    {
        Text = text,
        FontSize = 12.5,
        TextWrapping = TextWrapping.Wrap,
        Margin = new Thickness(12, 10, 12, 0),
        Foreground = Theme.Brush(Root, "AtlasMuted"),
    };

    /// <summary>
    /// Each call adds another Tick handler, so calling this more than once would run TickStatus
    /// several times per tick.
    /// </summary>
    private void InitStatus() => _statusClock.Tick += (_, _) => TickStatus();

    /// <summary>
    /// Status counts as shown only when both the status pane and its containing side panel are
    /// visible.
    /// </summary>
    private bool StatusShown => StatusPane.Visibility == Visibility.Visible && SidePanel.Visibility == Visibility.Visible;

    /// <summary>
    /// Renders from cached state first so the pane fills at once, then replaces it with fetched
    /// state.
    /// </summary>
    private async Task OpenStatus()
    {
        RenderStatusNow();
        await RefreshStatusState();
    }

    /// <summary>
    /// _active is captured before the await, so fetched state is applied to the view that was asked
    /// even if the user switched meanwhile. RenderStatus then draws whatever is active at that
    /// point.
    /// </summary>
    private async Task RefreshStatusState()
    {
        JsonElement state = default;
        var view = _active;
        var fetched = view is not null && StatusShown;
        if (fetched)
        {
            var result = await Rpc(view!, Client.GetState);
            if (result is { } value) state = value;
            // fetched becomes false when the RPC returned no value, which skips applying state and
            // rendering.
            fetched = result.HasValue;
        }
        if (fetched)
        {
            view!.UseState(RpcState.From(state));
            RenderStatus();
        }
    }

    /// Coalesces status renders into one low-priority dispatcher pass.
    private void RenderStatus()
    {
        // Calls made before the queued pass runs are dropped, so a burst of updates costs one
        // render.
        if (_statusQueued) return;
        _statusQueued = true;
        DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
        {
            // The flag is cleared before rendering, so a request made during or after this render
            // queues a new pass.
            _statusQueued = false;
            RenderStatusNow();
        });
    }

    /// The elapsed clock patches only the live text, refreshes the state every
    /// second tick, and stops itself once nothing is running.
    private void TickStatus()
    {
        // The clock stops itself once the pane is hidden or the active session is no longer
        // running; RenderStatusNow restarts it.
        if (!StatusShown || _active is not { Running: true })
        { _statusClock.Stop(); return; }
        // Only the elapsed text is patched, and only when the cached cards belong to the current
        // view. A missing StartedAt yields zero elapsed.
        if (_statusDom is { Elapsed: { } elapsed } dom && ReferenceEquals(dom.View, _active))
            elapsed.Text = Elapsed(DateTimeOffset.Now - (_active.StartedAt ?? DateTimeOffset.Now));
        // _statusTicks counts every tick, so state is refreshed on ticks 2, 4, 6 and so on, and
        // the RPC is not awaited.
        if (++_statusTicks % 2 == 0) _ = RefreshStatusState();
    }

    private void RenderStatusNow()
    {
        var view = _active;
        var shown = StatusShown;
        // Start and stop happen on every render, keeping the clock tied to both visibility and the
        // running flag.
        if (shown && view?.Running == true) _statusClock.Start(); else _statusClock.Stop();
        if (!shown || view is null) return;
        // A missing cache or a cache built for another view counts as first: the body is cleared
        // and a fresh card cache is started.
        var first = !ReferenceEquals(_statusDom?.View, view);
        if (first) { StatusBody.Children.Clear(); _statusDom = new(view); }
        var dom = _statusDom;
        var tools = view.Items.OfType<ToolItem>().ToList();
        var team = view.Team is { Members.Count: > 0 } t ? t : null;
        var (input, output, cost) = view.UsageTotals;
        var running = view.Running;
        // index is the slot the next shown card belongs in, so cards inserted later still land in
        // section order.
        int index = 0;

        // 1. Now — 现在在干什么：等待确认、工作中、跑着的工具、或安静。
        Section("now", $"{running}|{view.Learning}|{string.Join(";", view.RunningTools.Select(tool => tool.Id + tool.Summary))}", () => NowCard(view, dom!));
        // The background is set on every pass, even when the card was not rebuilt, because its
        // signature already includes running.
        dom!.Cards["now"].Item1.Background = Theme.Brush(Root, running ? "AtlasAccentSoft" : "AtlasHover");

        // 2. Context — 进度条。
        Section("context", $"{view.Context}|{running}|{input}|{output}|{cost:0.0000}", () => ContextCard(view));

        // 3. Work — 这轮干了什么：消息、工具、改动、派出去的分工（子任务的统计也算进来，
        // 让跑批次时卡片不会显示“没动”）。
        var changed = view.Changes.Count(change => change.Git.Length == 0 && !change.Undone);
        // Subtasks from every delegate call are summed into the work signature, so a change in
        // subtask counts rebuilds the card.
        var subtasks = view.Delegates.Sum(call => call.Subtasks.Count);
        Section("work", $"{view.MessageCount}|{tools.Count}|{tools.Count(tool => tool.IsError)}|{changed}|{subtasks}", () => WorkCard(view, tools, changed, subtasks));

        // 4. Todos — 当前计划快照：有就显示，清空时消失。
        Section("todos", string.Join("\n", view.Todos.Select(t => t.Status + t.Content)), () => TodosCard(view), view.Todos.Count > 0);

        // 5. Team — 团队成员花名册。
        Section("team", team is null ? "" : TeamSig(team), () => TeamCard(team!), team is not null);

        // 6. Extension — 扩展状态区（卡片）
        Section("ext", string.Join("\n", view.Statuses.Values), () => ExtensionsCard(view), view.Statuses.Count > 0);

        // 7. Session facts — 线程、模型、角色、权限级别
        Section("facts", $"{view.Model}|{view.Mode}|{view.Info.Profile}|{view.Info.Cwd}|{view.Info.File}|{view.LocalOnly}", () => FactsCard(view));

        // One card per id, in the order above. A card is rebuilt only when its signature changed,
        // and removed while it has nothing to show.
        void Section(string id, string signature, Func<UIElement> build, bool show = true)
        {
            // A hidden section removes its card from both the cache and the panel, so it is
            // rebuilt and animated in when it returns.
            if (!show)
            {
                if (dom!.Cards.Remove(id, out var gone)) StatusBody.Children.Remove(gone.Card);
                return;
            }
            // A missing entry leaves card at its default value, with a null Card and a null
            // Status. Any signature change, for example the work signature going from "12|5|0|3|0"
            // to "12|5|1|3|0", rebuilds the content.
            if (!dom!.Cards.TryGetValue(id, out var card) || card.Status != signature)
            {
                // An existing border is reused and only its child is replaced, so the card keeps
                // its place in the panel.
                var border = card.Card ?? new Border { Padding = new Thickness(16, 14, 16, 14), CornerRadius = new CornerRadius(12) };
                border.Child = build();
                if (card.Card is null)
                {
                    // Math.Min keeps the insert within range when fewer children exist than the
                    // expected slot.
                    StatusBody.Children.Insert(Math.Min(index, StatusBody.Children.Count), border);
                    // New cards animate only on later passes; the first render of a view fills in
                    // without motion.
                    if (!first) Motion.Rise(border);
                }
                dom.Cards[id] = (border, signature);
            }
            // index advances only for shown sections, because hidden ones return early above.
            index++;
        }
    }
}
