/*
 * Builds the side panel's subtask and team views for the active session. Opening a subtask row
 * stores it in _subtask and shows the subtasks tab; stopping one goes through Rpc and may refresh
 * the header. Team changes from other sessions are dropped. For the active session, the list view
 * gets a single low-priority redraw, and an open member's detail gets a debounced reload through
 * _memberReload. RenderTeam keeps a TeamDom cached per view and mode and rebuilds it only when
 * either changes. UpdateTeamDom then diffs members, task cards and messages into that cached tree,
 * and BindTeam discards the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading.Tasks;
using Atlas.Protocol;
using Atlas.Desktop.Rendering;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Input;
using Microsoft.Web.WebView2.Core;
using Microsoft.Windows.Storage.Pickers;
using SkiaSharp;

namespace Atlas.Desktop;

public sealed partial class MainWindow : Window
{
    private void RenderSubtaskList()
    {
        SubtaskList.Children.Clear();
        // A null _active gives an empty list, which takes the placeholder branch below.
        var delegates = _active?.Delegates.ToList() ?? new List<ToolItem>();
        if (delegates.Count == 0)
        {
            SubtaskList.Children.Add(new TextBlock
            {
                Text = "还没有子任务。Atlas 把大任务拆给几个子任务并行处理时，每个子任务的进度和过程会显示在这里。",
                TextWrapping = TextWrapping.Wrap,
                FontSize = 13,
                Margin = new Thickness(0, 24, 0, 0),
                Foreground = Theme.Brush(Root, "AtlasMuted")
            });
            return;
        }
        // Walks from the last delegation back to the first, so the newest round sits on top while
        // numbering still counts from the oldest. With 3 rounds the first heading reads round 3
        // and is the only one with a zero top margin; the others get 14.
        for (var round = delegates.Count - 1; round >= 0; round--)
        {
            var tool = delegates[round];
            var active = tool.Subtasks.Count(task => task.IsActive);
            SubtaskList.Children.Add(new TextBlock
            {
                Text = $"第 {round + 1} 次分派 · {tool.Subtasks.Count} 个子任务" +
                    (active > 0 ? $" · {active} 个在做" : ""),
                FontSize = 12, FontWeight = FontWeights.SemiBold,
                Foreground = Theme.Brush(Root, "AtlasMuted"),
                Margin = new Thickness(0, round == delegates.Count - 1 ? 0 : 14, 0, 2)
            });
            SubtaskList.Children.Add(new ItemsControl
            {
                ItemsSource = tool.Subtasks,
                ItemTemplate = (DataTemplate)Root.Resources["SubtaskTemplate"]
            });
        }
    }

    private void RenderSubtaskHead()
    {
        if (_subtask is not { } subtask) return;
        SubtaskTitle.Text = subtask.Goal;
        // The "general" role is left out. Otherwise, with 5 steps and role "coder", the line reads
        // status · 5 步 · 角色 coder.
        var role = subtask.Role == "general" ? "" : $" · 角色 {subtask.Role}";
        SubtaskState.Text = SubtaskRow.StatusText(subtask.Status) +
            (subtask.Steps > 0 ? $" · {subtask.Steps} 步" : "") + role;
        // The stop button only shows while the subtask is active.
        SubtaskStop.Visibility = subtask.IsActive ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OpenSubtask(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is not SubtaskRow row) return;
        _subtask = row;
        // Cleared before RenderSubtasks so items from the previously shown subtask are dropped.
        _subtaskItems.Clear();
        SubtasksTab.Visibility = Visibility.Visible;
        ShowPanel(true, SubtasksTab);
        RenderSubtasks();
    }

    private void SubtasksBack(object sender, RoutedEventArgs e)
    {
        _subtask = null;
        _subtaskItems.Clear();
        RenderSubtasks();
    }

    private void StopSubtask(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is SubtaskRow row) Stop(row);
    }

    private void StopShownSubtask(object sender, RoutedEventArgs e)
    {
        if (_subtask is { } row) Stop(row);
    }

    private async Task Stop(SubtaskRow row)
    {
        if (_active is not { } view) return;
        // The subtask is identified to the server by the delegating tool call id plus its index
        // within that call.
        var result = await Rpc(view, id => Client.StopSubagent(id, row.ToolCallId, row.Index));
        // The header is re-rendered only when the reply carries a stopped property equal to false.
        // A null result or any other value leaves it as it is.
        if (result is { } info && info.TryGetProperty("stopped", out var stopped)
            && stopped.ValueKind == JsonValueKind.False) RenderSubtaskHead();
    }

    private void InitTeam()
    {
        MemberItems.ItemsSource = _memberItems;
        // The timer stops itself on its first tick. Together with the Stop/Start pair in
        // OnTeamChanged, this makes bursts of changes end in a single LoadMemberItems.
        _memberReload.Tick += (_, _) => { _memberReload.Stop(); _ = LoadMemberItems(); };
    }

    /// <summary>
    /// Maps the reserved names to display labels; any other name passes through unchanged.
    /// </summary>
    private static string Who(string name) => name switch
    {
        "lead" => "负责人",
        "user" => "你",
        "all" => "全体",
        _ => name
    };

    private void OnTeamChanged(SessionView view, string? name)
    {
        // Changes from sessions other than the one on screen are ignored.
        if (view != _active) return;
        SyncTeamTab(); SyncComposer(); SyncHeader();
        if (!TeamShown) return;
        // The list view gets a coalesced redraw. In member detail the header is refreshed at once,
        // and items reload only when the change names this member or names no one.
        if (_member is null) { QueueTeamRender(); return; }
        RenderMemberHead();
        if (name is null || name == _member) { _memberReload.Stop(); _memberReload.Start(); }
    }

    /// 任务、消息和流程合到一次更新后，真的进场景再重绘一次。
    private void QueueTeamRender()
    {
        // The flag coalesces calls: several changes before the dispatcher runs give one
        // RenderTeam. It is reset before rendering, so a change arriving during the render queues
        // again. The condition is rechecked because the panel may have closed or a member been
        // opened meanwhile.
        if (_teamRenderQueued) return;
        _teamRenderQueued = true;
        DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () =>
        {
            _teamRenderQueued = false;
            if (TeamShown && _member is null) RenderTeam();
        });
    }

    private bool TeamShown =>
        SidePanel.Visibility == Visibility.Visible && TeamPane.Visibility == Visibility.Visible;

    private void SyncTeamTab()
    {
        var team = _active?.Team;
        // The tab also stays visible while it is the selected one, even after the team state is
        // gone.
        TeamTab.Visibility = team is not null || PanelTabs.SelectedItem == TeamTab
            ? Visibility.Visible : Visibility.Collapsed;
        var working = team?.Members.Count(member => member.Working) ?? 0;
        // Takes the second space-separated token. For "团队 3 人 · 1 人在做" that is "3", and "组队" has
        // no space so it returns whole. As a result the pill pops only when the member count
        // changes, not the working count.
        string PillCount(string pill) => pill.Split(' ', 3) is [_, var count, ..] ? count : pill;
        TeamTab.Text = working > 0 ? $"团队 {working}" : "团队";
        var members = team?.Members.Count ?? 0;
        // The pill is offered when there is a session and either no team state yet, some members,
        // or presets to choose from.
        var available = _active is not null
            && (team is null || members > 0 || team.Presets.Count > 0);
        ToolTipService.SetToolTip(TeamPill, team is null ? "多 agent 协作：几个 agent 分工合作"
            : members == 0 ? "组一个团队：选现成的，或者直接说" : "查看团队：成员、任务板和消息");
        var pillText = members == 0 ? "组队" : working > 0
            ? $"团队 {members} 人 · {working} 人在做" : $"团队 {members} 人";
        // Read before the visibility is overwritten, so it is true only when the pill is just
        // appearing.
        var wasHidden = available && TeamPill.Visibility != Visibility.Visible;
        TeamPill.Visibility = available ? Visibility.Visible : Visibility.Collapsed;
        FlowItem.Visibility = members > 0 ? Visibility.Visible : Visibility.Collapsed;
        TeamPillText.Text = pillText;
        if (TeamPill.Content is FrameworkElement pillContent)
        {
            // A newly shown pill rises. An already shown pill pops when its count changes. An
            // empty _teamPillShown, as after BindTeam, suppresses the pop.
            if (wasHidden) Motion.Rise(pillContent, 0, 220);
            else if (available && _teamPillShown.Length > 0 && PillCount(pillText) != PillCount(_teamPillShown))
                Motion.Pop(pillContent);
        }
        // Hidden pills record "", so the next count comparison is skipped.
        _teamPillShown = available ? pillText : "";
    }

    private void BindTeam()
    {
        _member = null;
        _memberItems.Clear();
        // Dropping the cached dom forces BuildTeamDom on the next RenderTeam.
        _teamDom = null;
        _teamPillShown = "";
        SyncTeamTab();
        if (TeamShown) RenderTeam();
    }

    private void TeamPillClicked(object sender, RoutedEventArgs e) => OpenMember(null);

    private void OpenMember(string? name)
    {
        // Earlier state is captured so the slide animation below knows what changed.
        var wasOpen = _member;
        var wasShown = TeamShown;
        _member = name;
        _memberItems.Clear();
        TeamTab.Visibility = Visibility.Visible;
        ShowPanel(true, TeamTab);
        RenderTeam();
        // Animates only when the panel was already showing and the view switches between list and
        // detail. Going to a member slides the detail in from 24 px right; going back slides the
        // list in from 24 px left.
        if (!wasShown || (wasOpen is null) == (name is null)) return;
        if (name is not null) Motion.Enter(MemberDetail, new Vector2(24, 0), 0, 220);
        else Motion.Enter(TeamListScroll, new Vector2(-24, 0), 0, 220);
    }

    private void TeamBack(object sender, RoutedEventArgs e) => OpenMember(null);

    // MARK: - 渲染

    /// 正在看的成员不在队伍里了就退回列表；没有团队时各有一句引导，不让人对着空白页。
    private void RenderTeam()
    {
        // A member that has left the team resets _member, and the list view shows instead.
        var member = _member is { } name
            ? _active?.Team?.Members.FirstOrDefault(member => member.Name == name) : null;
        if (member is null) _member = null;
        TeamListScroll.Visibility = member is null ? Visibility.Visible : Visibility.Collapsed;
        MemberDetail.Visibility = member is null ? Visibility.Collapsed : Visibility.Visible;
        // The detail path leaves the cached list dom untouched.
        if (member is not null) { RenderMemberHead(); _ = LoadMemberItems(); return; }
        var view = _active;
        var team = view?.Team;
        var mode = team is null ? "off" : team.Members.Count == 0 ? "empty" : "team";
        var dom = _teamDom;
        // The cached tree is reused while the session and mode stay the same; otherwise it is
        // rebuilt from scratch.
        if (dom is null || dom.View != view || dom.Mode != mode) dom = BuildTeamDom(view, team, mode);
        if (mode == "team") UpdateTeamDom(dom, team!);
        // Clearing Fresh after the first pass means the 60-message backlog trim in UpdateTeamDom
        // applies only when this dom is first filled.
        dom.Fresh = false;
    }

    private TeamDom BuildTeamDom(SessionView? view, TeamState? team, string mode)
    {
        TextBlock Heading() => new()
        {
            FontSize = 12, FontWeight = FontWeights.SemiBold,
            Foreground = Theme.Brush(Root, "AtlasMuted"),
            Margin = new Thickness(0, 12, 0, 2)
        };
        TeamList.Children.Clear();
        var dom = new TeamDom { View = view, Mode = mode };
        // The dom is cached even in the "off" and "empty" modes, so repeat renders in those modes
        // rebuild nothing.
        _teamDom = dom;
        if (mode != "team")
        {
            if (team is null)
            {
                var intro = TeamIntro(view!);
                TeamList.Children.Add(intro);
                Motion.Rise(intro, 0, 260);
                return dom;
            }
            TeamList.Children.Add(Muted(
                "还没有团队。点一个现成的团队就能组好；也可以在输入框里直接说，比如“组个编程团队，给登录页加上表单校验”。遇到需要几个人配合的任务时，Atlas 也会自己组队。"));
            var index = 0;
            foreach (var preset in team.Presets)
            {
                var card = new Border { Child = PresetButton(preset), Margin = new Thickness(0, 6, 0, 0) };
                TeamList.Children.Add(card);
                // Preset cards are staggered 40 ms apart; the third one starts after 80 ms.
                Motion.Rise(card, 40 * index, 260);
                index++;
            }
            return dom;
        }
        TeamList.Children.Add(dom.Budget);
        TeamList.Children.Add(FlowEntry(view!));
        dom.MembersHeading = Heading(); TeamList.Children.Add(dom.MembersHeading);
        TeamList.Children.Add(dom.Members);
        dom.BoardHeading = Heading(); TeamList.Children.Add(dom.BoardHeading);
        dom.NoTasks = Muted("还没有任务。"); TeamList.Children.Add(dom.NoTasks);
        dom.Board = new Grid { ColumnSpacing = 8 };
        // One equal-width column per Columns entry. Child 0 of each stack is its title, which the
        // reordering in UpdateTeamDom skips over.
        for (var i = 0; i < Columns.Length; i++)
        {
            dom.Board.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var stack = new StackPanel { Spacing = 6 };
            dom.ColumnTitles[i] = new TextBlock
            {
                FontSize = 12, FontWeight = FontWeights.SemiBold,
                Foreground = Theme.Brush(Root, "AtlasText")
            };
            stack.Children.Add(dom.ColumnTitles[i]);
            dom.Columns[i] = stack;
            var column = new Border
            {
                Child = stack, Padding = new Thickness(8), CornerRadius = new CornerRadius(10),
                Background = Theme.Brush(Root, "AtlasHover")
            };
            Grid.SetColumn(column, i);
            dom.Board.Children.Add(column);
        }
        TeamList.Children.Add(dom.Board);
        dom.MessagesHeading = Heading(); TeamList.Children.Add(dom.MessagesHeading);
        dom.NoMessages = Muted("成员之间、成员和负责人之间的消息会显示在这里。");
        TeamList.Children.Add(dom.NoMessages);
        TeamList.Children.Add(dom.Messages);
        return dom;
    }

    private void UpdateTeamDom(TeamDom dom, TeamState team)
    {
        dom.Budget.Children.Clear(); dom.Budget.Children.Add(Budget(team, true));
        dom.MembersHeading.Text = $"成员 · {team.Members.Count}";
        foreach (var member in team.Members)
        {
            // Member rows are keyed by name and reused across updates; only new rows animate in.
            if (!dom.MemberRows.TryGetValue(member.Name, out var row))
            {
                row = MemberCard(member.Name);
                dom.MemberRows[member.Name] = row;
                dom.Members.Children.Add(row.Card);
                dom.Anim(row.Card);
            }
            UpdateMemberRow(row, member);
        }
        // Stale names are copied to a list first, so the dictionary is not modified while it is
        // being enumerated.
        foreach (var name in dom.MemberRows.Keys.Where(name => !team.Members.Any(m => m.Name == name)).ToList())
        {
            dom.Members.Children.Remove(dom.MemberRows[name].Card);
            dom.MemberRows.Remove(name);
        }

        dom.BoardHeading.Text = $"任务板 · 完成 {team.Tasks.Count(task => task.Status == "done")}/{team.Tasks.Count}";
        dom.NoTasks.Visibility = team.Tasks.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        dom.Board.Visibility = team.Tasks.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
        foreach (var task in team.Tasks)
        {
            // A task goes to the first column listing its status; unknown statuses fall back to
            // column 0.
            var column = Array.FindIndex(Columns, c => c.Statuses.Contains(task.Status));
            if (column < 0) column = 0;
            var signature = TaskSignature(task);
            var existed = dom.Tasks.TryGetValue(task.Id, out var old);
            // An unchanged signature keeps the existing card. Any field change replaces the card,
            // removing the old one from whichever column held it.
            if (existed && old.Signature == signature) continue;
            var card = TaskCard(task);
            var moved = existed && old.Column != column;
            if (existed) dom.Columns[old.Column].Children.Remove(old.Card);
            dom.Tasks[task.Id] = (card, signature, column);
            // New cards animate in. Cards that changed column rise and flash; cards edited in
            // place appear without animation.
            if (!existed) dom.Anim(card);
            else if (moved) { Motion.Rise(card, 0, 240); Motion.Flash(card, Theme.Brush(Root, "AtlasAccentSoft"), Theme.Brush(Root, "AtlasPanel")); }
            dom.Columns[column].Children.Add(card);
        }
        for (var i = 0; i < Columns.Length; i++)
        {
            var stack = dom.Columns[i];
            // Each column is reordered by task id. Its children are rebuilt only when they differ
            // from that order, leaving the title at index 0 in place.
            var sorted = dom.Tasks.Where(pair => pair.Value.Column == i).OrderBy(pair => pair.Key)
                .Select(pair => pair.Value.Card).ToList<UIElement>();
            if (!stack.Children.Skip(1).ToList().SequenceEqual(sorted))
            {
                while (stack.Children.Count > 1) stack.Children.RemoveAt(1);
                foreach (var card in sorted) stack.Children.Add(card);
            }
            dom.ColumnTitles[i].Text = $"{Columns[i].Label} {sorted.Count}";
        }

        dom.MessagesHeading.Text = $"消息 · {team.Messages.Count}";
        dom.NoMessages.Visibility = team.Messages.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        // Only messages whose ids were never seen are added.
        var messages = team.Messages.Where(message => !dom.MessageIds.Contains(message.Id)).ToList();
        // 第一次打开只补最近 60 条，更早的直接略过。
        if (dom.Fresh && messages.Count > 60)
        {
            // With 100 unseen messages on a fresh dom, the first 40 ids are marked seen without
            // rows, and the last 60 are rendered.
            foreach (var skipped in messages.Take(messages.Count - 60)) dom.MessageIds.Add(skipped.Id);
            messages = messages.Slice(messages.Count - 60, 60);
        }
        // Each row is inserted at index 0, so the last message in the list ends up on top. The
        // loop after this one then trims rows beyond 60 from the bottom.
        foreach (var message in messages)
        {
            dom.MessageIds.Add(message.Id);
            var row = MessageRow(message);
            dom.Messages.Children.Insert(0, row);
            dom.Anim(row);
        }
        while (dom.Messages.Children.Count > 60) dom.Messages.Children.RemoveAt(dom.Messages.Children.Count - 1);
    }

    private static string TaskSignature(TeamTask task)
    {
        // A control-character separator keeps adjacent fields from running together, so "ab"+"c"
        // and "a"+"bc" give different signatures.
        const char sep = '\u0001';
        return string.Join(sep, task.Title, task.Description, task.Owner, task.Status,
            string.Join(",", task.BlockedBy), task.Note, task.Reviewer, task.Rounds, task.Verdict);
    }
}
