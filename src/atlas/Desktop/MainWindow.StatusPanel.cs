using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Atlas.Desktop.Rendering;
using Atlas.Desktop.Settings;
using Atlas.Protocol;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    /// <summary>
    /// Lays out a three-column row: a status dot, then a label stack that takes the remaining
    /// width, then an elapsed clock that only appears while running. If more than one tool is
    /// running, a list of those calls follows below the row.
    /// </summary>
    private UIElement NowCard(SessionView view, StatusDom dom)
    {
        var running = view.Running;
        var stack = new StackPanel { Spacing = 10 };

        var row = new Grid { ColumnSpacing = 10 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var dot = new Border
        {
            Width = 10,
            Height = 10,
            CornerRadius = new CornerRadius(5),
            VerticalAlignment = VerticalAlignment.Center,
            Background = Theme.Brush(Root, running ? "AtlasAccent" : "AtlasOk"),
        };
        // The pulse starts only once the dot is loaded into the visual tree, and only for the
        // running state.
        if (running) dot.Loaded += (_, _) => Motion.Pulse(dot);
        row.Children.Add(dot);

        var label = new StackPanel { Spacing = 1 };
        label.Children.Add(new TextBlock
        {
            Text = running ? "正在工作" : (view.Learning > 0 ? "正在复盘" : "空闲"),
            FontSize = 15,
            FontWeight = FontWeights.SemiBold,
            Foreground = Theme.Brush(Root, "AtlasText"),
        });
        // Only the first running tool appears in the subtitle. With no tool running yet, a
        // "thinking about the next step" line is shown instead.
        var now = view.RunningTools.FirstOrDefault();
        label.Children.Add(new TextBlock
        {
            Text = running
                ? (now is null ? "在想下一步" : $"{now.Label}  {now.Summary}")
                : (view.Learning > 0 ? "正在复盘这次对话，记下经验" : "等你的下一条消息"),
            FontSize = 12.5,
            TextTrimming = TextTrimming.CharacterEllipsis,
            Foreground = Theme.Brush(Root, "AtlasMuted"),
        });
        Grid.SetColumn(label, 1);
        row.Children.Add(label);

        // Reset before the running check, so a rebuild while idle does not keep a reference to a
        // clock from an earlier build.
        dom.Elapsed = null;
        if (running)
        {
            var clock = new TextBlock
            {
                Text = Elapsed(DateTimeOffset.Now - (view.StartedAt ?? DateTimeOffset.Now)),
                FontSize = 13,
                VerticalAlignment = VerticalAlignment.Center,
                Foreground = Theme.Brush(Root, "AtlasAccent"),
            };
            AutomationProperties.SetName(clock, "已用时间");
            Grid.SetColumn(clock, 2);
            row.Children.Add(clock);
            dom.Elapsed = clock;
        }

        stack.Children.Add(row);

        var tools = view.RunningTools.ToList();
        // A single tool is already named in the subtitle, so the list only appears for two or
        // more. With 9 tools, 6 rows are shown and then "还有 3 个" for the remaining 3.
        if (tools.Count > 1)
        {
            var calls = new StackPanel { Spacing = 5, Margin = new Thickness(20, 0, 0, 0) };
            foreach (var tool in tools.Take(6)) calls.Children.Add(CallRow(tool.Label, tool.Summary));
            if (tools.Count > 6) calls.Children.Add(Muted($"还有 {tools.Count - 6} 个"));
            stack.Children.Add(calls);
        }

        return stack;
    }

    /// <summary>
    /// A label chip and a summary that trims with an ellipsis. The tooltip carries the full
    /// summary, which trimming may hide.
    /// </summary>
    private Grid CallRow(string label, string summary)
    {
        var row = new Grid { ColumnSpacing = 8 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        row.Children.Add(Chip(label, "AtlasAccent", "AtlasPanel"));

        var detail = new TextBlock
        {
            Text = summary,
            FontSize = 12.5,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
            Foreground = Theme.Brush(Root, "AtlasText"),
        };
        ToolTipService.SetToolTip(detail, summary);
        Grid.SetColumn(detail, 1);
        row.Children.Add(detail);
        return row;
    }

    private UIElement ContextCard(SessionView view)
    {
        var stack = new StackPanel { Spacing = 12 };
        stack.Children.Add(CardHeader("\uE9D9", "上下文与用量"));

        var row = new Grid { ColumnSpacing = 14 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // Usage counts as known only when a positive window size exists, which also keeps the
        // division below from dividing by zero.
        var known = view.Context is not null && view.Context.Window > 0;
        var tokens = known ? view.Context!.Tokens : 0;
        var window = known ? view.Context!.Window : 0;
        // Example: 90,000 tokens of a 128,000 window gives 0.703, shown as 70%, with the AtlasWarn
        // colour. The clamp caps an over-full window at 100%.
        var fraction = known ? Math.Clamp((double)tokens / window, 0, 1) : 0;
        // Colour thresholds: 85% and above uses danger, 60% and above uses warn, and anything
        // lower uses accent. The advice text below uses the same cut-offs.
        var key = fraction >= 0.85 ? "AtlasDanger" : fraction >= 0.6 ? "AtlasWarn" : "AtlasAccent";

        var ring = Ring(fraction, key, known ? $"{Math.Round(fraction * 100)}%" : "—");
        AutomationProperties.SetName(ring, known ? $"上下文已用 {Math.Round(fraction * 100)}%" : "上下文用量未知");
        row.Children.Add(ring);

        var words = new StackPanel { Spacing = 3, VerticalAlignment = VerticalAlignment.Center };
        var headline = new TextBlock
        {
            FontSize = 15,
            FontWeight = FontWeights.SemiBold,
            Foreground = Theme.Brush(Root, "AtlasText"),
        };
        if (known)
        {
            headline.Inlines.Add(new Run { Text = Count(tokens) });
            headline.Inlines.Add(new Run
            {
                Text = " / " + Count(window) + " tokens",
                FontSize = 12.5,
                FontWeight = FontWeights.Normal,
                Foreground = Theme.Brush(Root, "AtlasMuted"),
            });
        }
        else headline.Text = "还不知道";
        words.Children.Add(headline);

        // The advice shares the ring's colour so a cramped window reads as
        // cramped at a glance, not only in the words below it.
        words.Children.Add(new TextBlock
        {
            Text = !known ? "发一条消息后显示下一次请求要带多少内容。"
                : fraction >= 0.85 ? "快满了。压缩一下，把较早的内容换成摘要。"
                : fraction >= 0.6 ? "已经用了一大半，接近上限时可以压缩。"
                : "下一次请求要带的内容，空间还很充足。",
            FontSize = 12.5,
            TextWrapping = TextWrapping.Wrap,
            Foreground = Theme.Brush(Root, fraction >= 0.6 ? key : "AtlasMuted"),
        });

        // The fill speaks for itself; the button only earns its place once the
        // window is actually getting cramped.
        if (known && fraction >= 0.5 && !view.Running)
        {
            // The task is discarded, so the click handler returns at once and the compaction and
            // refresh run on their own.
            var action = LinkButton("压缩上下文", "AtlasAccent", () => _ = CompactFromStatus(view));
            action.HorizontalAlignment = HorizontalAlignment.Left;
            action.Margin = new Thickness(-6, 0, 0, 0);
            words.Children.Add(action);
        }

        Grid.SetColumn(words, 1);
        row.Children.Add(words);
        stack.Children.Add(row);

        // Cost formatting: zero shows as "$0", 0.01234 as "$0.0123", and 3.456 as "$3.46". The
        // third Tile argument passes the full grouped count, such as 1,234,567, next to the short
        // form.
        var (input, output, cost) = view.UsageTotals;
        stack.Children.Add(Tiles(
            Tile(Count(input), "输入 tokens", $"{input:N0}"),
            Tile(Count(output), "输出 tokens", $"{output:N0}"),
            Tile(cost == 0 ? "$0" : (cost < 1 ? $"${cost:0.0000}" : $"${cost:0.00}"),
                "估算费用", view.Team?.Members?.Count > 0 ? "含团队成员" : null)));
        return stack;
    }

    /// <summary>
    /// Compacting lives where the quota is read, not only under /. Opening the
    /// panel has not refreshed model state, so ask for a current snapshot once
    /// the slash command has decided whether anything needed doing.
    /// </summary>
    private async Task CompactFromStatus(SessionView view)
    {
        // The refresh is awaited after the command, so the snapshot reflects whatever /compact
        // did.
        await Slash(view, "/compact");
        await RefreshStatusState();
    }

    /// <summary>
    /// Takes the tool list and the counts of changed files and subtasks from the caller rather than
    /// reading them from the view.
    /// </summary>
    private UIElement WorkCard(SessionView view, List<ToolItem> tools, int changed, int subtasks)
    {
        var stack = new StackPanel { Spacing = 12 };
        stack.Children.Add(CardHeader("\uE8BD", "这段对话"));

        var tiles = new List<FrameworkElement>
        {
            Tile(view.MessageCount.ToString(), "消息"),
            Tile(tools.Count.ToString(), "工具调用"),
            Tile(changed.ToString(), "改动的文件", click: changed > 0
                ? () => ShowPanel(true, ChangesTab)
                : null),
        };
        if (subtasks > 0)
        {
            tiles.Add(Tile(subtasks.ToString(), "子任务", click: () => ShowPanel(true, SubtasksTab)));
        }
        stack.Children.Add(Tiles(tiles.ToArray()));

        if (tools.Count == 0)
        {
            stack.Children.Add(Muted("还没有用过工具。"));
            return stack;
        }

        // Tool calls are grouped by label and sorted by how often each label was used.
        var grouped = tools.GroupBy(tool => tool.Label)
            .Select(group => (Label: group.Key, Count: group.Count()))
            .OrderByDescending(group => group.Count)
            .ToList();
        var shown = grouped.Take(5).ToList();
        // Example: with 7 labels, the top 5 keep their own bars and the other 2 are merged into
        // one "其他" bar holding their summed count.
        if (grouped.Count > 5) shown.Add(("其他", grouped.Skip(5).Sum(group => group.Count)));
        // Every bar is scaled against the largest shown count, which may be the merged bar. The
        // list is never empty here because the zero-tools case returned above.
        var ceiling = shown.Max(group => group.Count);

        var bars = new StackPanel { Spacing = 7 };
        foreach (var (group, count) in shown) bars.Children.Add(Bar(group, count, ceiling));
        stack.Children.Add(bars);

        var errors = tools.Count(tool => tool.IsError);
        if (errors > 0)
        {
            var note = Muted($"其中 {errors} 次出错，模型通常会自己换个办法再试。");
            note.Foreground = Theme.Brush(Root, "AtlasDanger");
            stack.Children.Add(note);
        }

        return stack;
    }

    private UIElement TodosCard(SessionView view)
    {
        var stack = new StackPanel { Spacing = 10 };
        var done = view.Todos.Count(todo => todo.Status == "completed");
        var total = view.Todos.Count;
        var all = done == total;
        var caption = new TextBlock
        {
            Text = all ? "全部完成" : $"{done} / {total}",
            FontSize = 12.5,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Theme.Brush(Root, all ? "AtlasOk" : "AtlasMuted"),
        };
        stack.Children.Add(CardHeader("\uE9D5", "任务清单", caption));
        stack.Children.Add(Meter(done, total, all ? "AtlasOk" : "AtlasAccent", 6));

        var list = new StackPanel { Spacing = 2 };
        foreach (var (content, status) in view.Todos) list.Children.Add(Todo(content, status));
        stack.Children.Add(list);

        return stack;
    }

    /// <summary>
    /// Joins the budget, each member's name, working flag, tokens and cost (to 4 decimals), and the
    /// done/total task count into one string. Team states that agree on all of these fields produce
    /// equal strings.
    /// </summary>
    private static string TeamSig(TeamState team) =>
        $"{team.Budget}|{string.Join(";", team.Members.Select(member => $"{member.Name}{member.Working}{member.Tokens}{member.Cost:0.0000}"))}|{team.Tasks.Count(task => task.Status == "done")}/{team.Tasks.Count}";

    private UIElement TeamCard(TeamState team)
    {
        var stack = new StackPanel { Spacing = 10 };
        // Passing null to OpenMember means no particular member is chosen.
        var open = LinkButton("查看团队", "AtlasAccent", () => OpenMember(null));

        stack.Children.Add(CardHeader("\uE716", "团队", open));

        var working = team.Members.Count(member => member.Working);
        var done = team.Tasks.Count(task => task.Status == "done");
        stack.Children.Add(Tiles(
            Tile(team.Members.Count.ToString(), "成员"),
            Tile(working.ToString(), "在干活"),
            Tile(team.Tasks.Count == 0 ? "—" : $"{done}/{team.Tasks.Count}", "任务完成")));

        stack.Children.Add(Budget(team, true));

        return stack;
    }

    private UIElement ExtensionsCard(SessionView view)
    {
        var stack = new StackPanel { Spacing = 8 };
        stack.Children.Add(CardHeader("\uEA86", "扩展状态"));
        // Adds one line per status value, in the dictionary's enumeration order. The keys are not
        // shown.
        foreach (var value in view.Statuses.Values) stack.Children.Add(Line(value, "AtlasText"));
        return stack;
    }

    private UIElement FactsCard(SessionView view)
    {
        var stack = new StackPanel { Spacing = 4 };
        stack.Children.Add(CardHeader("\uE946", "详细信息"));
        // An empty model name shows as a dash.
        stack.Children.Add(Fact("\uE945", "模型", view.Model.Length > 0 ? view.Model : "—"));
        // If no mode entry gives a label, the raw mode string is shown instead.
        stack.Children.Add(Fact("\uE72E", "权限", Modes.FirstOrDefault(m => m.Mode == view.Mode).Label ?? view.Mode));
        stack.Children.Add(Fact("\uE77B", "助手", Ui.ProfileLabel(view.Info.Profile)));
        if (view.LocalOnly) stack.Children.Add(Fact("\uE72E", "隐私", "只用本地模型，内容不离开这台电脑"));
        stack.Children.Add(Fact("\uE8B7", "文件夹", view.Info.Cwd, view.Info.Cwd, "复制路径"));
        // Forward slashes are turned into backslashes so GetFileName splits the path on Windows
        // and only the file name is displayed. The untouched full path is the value offered for
        // copying.
        stack.Children.Add(Fact("\uE8A5", "记录", Path.GetFileName(view.Info.File.Replace('/', '\\')), view.Info.File, "复制会话文件路径"));
        return stack;
    }

    /// <summary>
    /// A three-column header: the icon, the title stretched across the middle, and an optional
    /// element on the right such as a caption or a link.
    /// </summary>
    private Grid CardHeader(string glyph, string title, FrameworkElement? right = null)
    {
        var headerRow = new Grid { ColumnSpacing = 8 };
        headerRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        headerRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        headerRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        headerRow.Children.Add(new FontIcon
        {
            Glyph = glyph,
            FontSize = 13,
            Foreground = Theme.Brush(Root, "AtlasMuted"),
            VerticalAlignment = VerticalAlignment.Center,
        });

        var headingText = new TextBlock
        {
            Text = title,
            FontSize = 13,
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Theme.Brush(Root, "AtlasText"),
        };
        // Marking the title as a level-3 heading lets screen readers jump between cards by
        // heading.
        AutomationProperties.SetHeadingLevel(headingText, AutomationHeadingLevel.Level3);
        Grid.SetColumn(headingText, 1);
        headerRow.Children.Add(headingText);

        if (right is not null)
        {
            // The right element's vertical alignment is overwritten, so callers' own settings for
            // it are lost.
            right.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(right, 2);
            headerRow.Children.Add(right);
        }
        return headerRow;
    }

    /// <summary>
    /// Gives each tile an equal star column in argument order, so all tiles share the width evenly.
    /// Passing no tiles yields an empty grid.
    /// </summary>
    private static Grid Tiles(params FrameworkElement[] tiles)
    {
        var row = new Grid { ColumnSpacing = 8 };
        for (var i = 0; i < tiles.Length; i++)
        {
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            Grid.SetColumn(tiles[i], i);
            row.Children.Add(tiles[i]);
        }
        return row;
    }
}
