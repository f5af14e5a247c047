/*
 * Builds the team budget panel and the per-member cards for the team view. Budget reads the team's
 * usage against its token and minute limits and turns it into a summary line, an optional progress
 * bar and team-wide stop and disband links. MemberCard creates a card's controls once and hands
 * back a MemberRow holding the parts that change. UpdateMemberRow then rewrites those parts from
 * the latest TeamMember each time it is called. The role text block travels to the update inside
 * the card's Tag.
 */
using Atlas.Desktop.Rendering;
using Atlas.Protocol;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    // ---------------------------------------------------------- 小队：成员讨论、预算 ------------------------
    /// <summary>成员过程的「预算」条。用量/预算为空时退成一条纯文字。</summary>
    private StackPanel Budget(TeamState team, bool stopAll)
    {
        var (tokens, budget, minutes, minuteBudget, exhausted) = team.Budget;
        // The bar follows whichever limit is closer to running out. For example, 8000 of 10000
        // tokens gives 0.8 and 3 of 10 minutes gives 0.3, so the fraction is 0.8. A limit of 0
        // counts as no limit and adds 0. Math.Min caps the value at 1 once a limit is passed.
        var fraction = Math.Min(1, Math.Max(
            budget > 0 ? (double)tokens / budget : 0,
            minuteBudget > 0 ? (double)minutes / minuteBudget : 0));
        // With neither limit set there is no progress bar, and the text reports plain usage
        // without a "/ budget" part.
        var hasLimit = budget > 0 || minuteBudget > 0;
        // Shows "used / budget" only when a token budget exists; otherwise only the used count.
        // The minutes text on the next line follows the same rule.
        var count = budget > 0 ? $"{Count(tokens)} / {Count(budget)}" : Count(tokens);
        var time = minuteBudget > 0 ? $"{minutes} / {minuteBudget}" : $"{minutes}";
        var panel = new StackPanel { Spacing = 4 };
        var row = new Grid { ColumnSpacing = 8 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.Children.Add(new TextBlock
        {
            Text = $"{(hasLimit ? "这次请求的预算" : "这次请求用了")}：{count} tokens · {time} 分钟",
            FontSize = 12.5, TextWrapping = TextWrapping.Wrap,
            Foreground = Theme.Brush(Root, "AtlasText"), VerticalAlignment = VerticalAlignment.Center
        });
        var actions = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        // Both team-wide links appear only when the caller sets stopAll. They pass null to
        // StopMember and RemoveMember instead of a member name.
        if (stopAll && team.AnyWorking) actions.Children.Add(LinkButton("全部停止", "AtlasDanger", () => StopMember(null)));
        if (stopAll && team.Members.Count > 0) actions.Children.Add(LinkButton("解散团队", "AtlasMuted", () => RemoveMember(null)));
        Grid.SetColumn(actions, 1);
        row.Children.Add(actions);
        panel.Children.Add(row);
        if (hasLimit)
        {
            panel.Children.Add(new ProgressBar
            {
                Minimum = 0, Maximum = 1, Value = fraction,
                Foreground = Theme.Brush(Root, fraction >= 0.8 ? "AtlasDanger" : "AtlasOk")
            });
        }
        // Totals are summed from the members. They are independent of the budget tuple, so this
        // line appears even when no limit is set.
        var used = team.Members.Sum(member => member.Tokens);
        var money = team.Members.Sum(member => member.Cost);
        // When the budget is exhausted, a notice about the stopped members is put before the
        // total. A cost is added only when it is above zero, shown with four decimals.
        panel.Children.Add(Muted($"{(exhausted ? "预算用完了，成员都已停下；你发下一条消息后可以继续。" : "")}成员一共用了 {Count(used)} tokens{(money > 0 ? $"，约 ${money:0.0000}" : "")}"));
        return panel;
    }

    /// <summary>
    /// Builds the card with every state-dependent part left empty or collapsed. UpdateMemberRow
    /// must run before the card shows a member's real state.
    /// </summary>
    private MemberRow MemberCard(string name)
    {
        var grid = new Grid { ColumnSpacing = 10 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        // The negative right and bottom margin pushes the working dot slightly past the avatar's
        // corner. It starts collapsed and only becomes visible for a working member.
        var dot = new Border { Width = 10, Height = 10, CornerRadius = new CornerRadius(5),
            Background = Theme.Brush(Root, "AtlasOk"), BorderBrush = Theme.Brush(Root, "AtlasPanel"), BorderThickness = new Thickness(1.5),
            HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Bottom,
            Margin = new Thickness(0, 0, -2, -2), Visibility = Visibility.Collapsed };
        // The pulse animation starts when the dot is loaded into the visual tree, not when it is
        // created.
        dot.Loaded += (_, _) => Motion.Pulse(dot);
        var icon = new Grid { VerticalAlignment = VerticalAlignment.Center };
        icon.Children.Add(Avatar(name));
        icon.Children.Add(dot);
        grid.Children.Add(icon);

        var text = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
        var line = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        line.Children.Add(new TextBlock { Text = name, FontSize = 13.5, FontWeight = FontWeights.SemiBold, Foreground = Theme.Brush(Root, "AtlasText") });
        var role = new TextBlock { FontSize = 12, Foreground = Theme.Brush(Root, "AtlasAccent"), VerticalAlignment = VerticalAlignment.Center };
        line.Children.Add(role);
        var copyTag = new TextBlock { Text = "独立副本", FontSize = 12, Foreground = Theme.Brush(Root, "AtlasAccent"), VerticalAlignment = VerticalAlignment.Center, Visibility = Visibility.Collapsed };
        line.Children.Add(copyTag);
        text.Children.Add(line);
        var doing = new TextBlock { FontSize = 12, Foreground = Theme.Brush(Root, "AtlasMuted"), TextTrimming = TextTrimming.CharacterEllipsis };
        text.Children.Add(doing);

        var copyLine = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4, Visibility = Visibility.Collapsed };
        var copyText = new TextBlock { FontSize = 12, TextWrapping = TextWrapping.Wrap, Foreground = Theme.Brush(Root, "AtlasMuted"), VerticalAlignment = VerticalAlignment.Center };
        copyLine.Children.Add(copyText);
        var merge = LinkButton("合并到文件夹", "AtlasAccent", () => MergeMember(name));
        copyLine.Children.Add(merge);
        text.Children.Add(copyLine);
        Grid.SetColumn(text, 1);
        grid.Children.Add(text);

        var actions = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        actions.Children.Add(LinkButton("查看过程", "AtlasAccent", () => OpenMember(name)));
        var stop = LinkButton("停止", "AtlasDanger", () => StopMember(name));
        actions.Children.Add(stop);
        actions.Children.Add(LinkButton("移除", "AtlasMuted", () => RemoveMember(name)));
        Grid.SetColumn(actions, 2);
        grid.Children.Add(actions);

        var card = new Border { Child = grid, Padding = new Thickness(10, 8, 6, 8), CornerRadius = new CornerRadius(10),
            BorderThickness = new Thickness(1), BorderBrush = Theme.Brush(Root, "AtlasBorder"), Tag = role };
        return new MemberRow { Card = card, Dot = dot, Copy = copyTag, Doing = doing, CopyLine = copyLine, CopyText = copyText, Merge = merge, Stop = stop };
    }

    /// <summary>
    /// Rewrites one existing card in place from the member's current state, without rebuilding the
    /// card's controls.
    /// </summary>
    private void UpdateMemberRow(MemberRow row, TeamMember member)
    {
        // The pattern match skips the role update if Tag holds anything other than a TextBlock.
        if (row.Card.Tag is TextBlock role) role.Text = member.Role;
        row.Dot.Visibility = member.Working ? Visibility.Visible : Visibility.Collapsed;
        row.Card.BorderBrush = Theme.Brush(Root, member.Working ? "AtlasBorderStrong" : "AtlasBorder");
        row.Doing.Text = Doing(member) + " · " + Count(member.Tokens) + " tokens";
        row.Stop.Visibility = member.Working ? Visibility.Visible : Visibility.Collapsed;
        var copy = member.Copy;
        // The tag and the copy line are shown or hidden together. With no copy, the method returns
        // early; the old copy text and merge button stay as they were but sit inside the collapsed
        // line.
        row.Copy.Visibility = row.CopyLine.Visibility = copy == null ? Visibility.Collapsed : Visibility.Visible;
        if (copy == null) return;
        row.CopyText.Text = CopyText(copy);
        // Merging is offered only when there are pending files and the member has stopped working.
        row.Merge.Visibility = copy.Pending.Length > 0 && !member.Working ? Visibility.Visible : Visibility.Collapsed;
        ToolTipService.SetToolTip(row.CopyLine, $"{copy.Path}（分支 {copy.Branch}）");
    }
}
