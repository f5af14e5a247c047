/*
 * Builds two kinds of team-view elements: task cards and member-to-member message rows. TaskCard
 * stacks a title, an owner line, an optional reviewer line, a review-status line and an optional
 * note inside a bordered panel. It shows the description only as a tooltip. MessageRow puts the
 * sender, recipient, an optional report tag and a shortened first line in an Expander header. The
 * full message text goes in the Expander's body.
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
    /// <summary>一张任务卡：认领人、状态标签和描述。</summary>
    private Border TaskCard(TeamTask task)
    {
        Border section;
        // Only blocked tasks get the danger-coloured border.
        var style = Theme.Brush(Root, task.Status == "blocked" ? "AtlasDanger" : "AtlasBorder");
        // Local factory so the owner, reviewer and verdict lines share the same small, wrapping
        // text style.
        TextBlock Line() => new() { FontSize = 11.5, TextWrapping = TextWrapping.Wrap };
        var stack = new StackPanel { Spacing = 3 };
        stack.Children.Add(new TextBlock { Text = $"#{task.Id} {task.Title}", FontSize = 12.5, TextWrapping = TextWrapping.Wrap, Foreground = Theme.Brush(Root, task.Status == "done" ? "AtlasMuted" : "AtlasText") });
        var owner = Line();
        if (task.Owner.Length > 0)
        {
            // The dot's colour comes from MemberColor for the owner's name. This should match the
            // colour used for that sender in message headers.
            AppendRun(owner, "● ", new SolidColorBrush(MemberColor(task.Owner)));
            AppendRun(owner, task.Owner, Theme.Brush(Root, "AtlasText"));
        }
        else AppendRun(owner, "没人认领", Theme.Brush(Root, "AtlasMuted"));
        if (task.Status == "blocked") AppendRun(owner, "  受阻", Theme.Brush(Root, "AtlasDanger"));
        // The non-breaking spaces keep the label attached to the ids when the text wraps. For
        // example, BlockedBy 3 and 5 gives "等 #3、#5".
        if (task.BlockedBy.Length > 0) AppendRun(owner, $"  等\u00A0{string.Join("、", task.BlockedBy.Select(id => $"#{id}"))}", Theme.Brush(Root, "AtlasMuted"));
        stack.Children.Add(owner);
        if (task.Reviewer.Length > 0)
        {
            var review = Line();
            AppendRun(review, "审查：" + task.Reviewer, Theme.Brush(Root, "AtlasMuted"));
            stack.Children.Add(review);
        }
        var verdict = Line();
        if (task.Status == "review") AppendRun(verdict, "审查中  ", Theme.Brush(Root, "AtlasAccent"));
        if (task.Rounds > 0) AppendRun(verdict, $"退回\u00A0{task.Rounds}\u00A0次  ", Theme.Brush(Root, "AtlasDanger"));
        if (task.Verdict == "approved") AppendRun(verdict, "通过", Theme.Brush(Root, "AtlasOk"));
        if (task.Verdict == "changes") AppendRun(verdict, "要改", Theme.Brush(Root, "AtlasDanger"));
        // The verdict line is added only if at least one of the runs above appended text. This
        // avoids an empty line for tasks with no review state.
        if (verdict.Inlines.Count > 0) stack.Children.Add(verdict);
        if (task.Note.Length > 0) stack.Children.Add(new TextBlock { Text = task.Note, FontSize = 11.5, TextWrapping = TextWrapping.Wrap, Foreground = Theme.Brush(Root, "AtlasMuted") });
        section = new Border { Child = stack, Padding = new Thickness(8, 6, 8, 6), CornerRadius = new CornerRadius(8),
            BorderThickness = new Thickness(1), BorderBrush = style, Background = Theme.Brush(Root, "AtlasPanel") };
        if (task.Description.Length > 0) ToolTipService.SetToolTip(section, task.Description);
        return section;
    }

    /// <summary>成员之间的一条消息；长消息折叠起来。</summary>
    private Expander MessageRow(TeamMessage message)
    {
        // The header uses the first line with visible characters. If every line is blank or the
        // text is empty, it uses an empty string.
        var title = message.Text.Split('\n').FirstOrDefault(line => line.Trim().Length > 0) ?? "";
        var header = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        header.Children.Add(new TextBlock { Text = Who(message.From), FontSize = 13, FontWeight = FontWeights.SemiBold, Foreground = new SolidColorBrush(MemberColor(message.From)) });
        header.Children.Add(new TextBlock { Text = "→ " + Who(message.To), FontSize = 13, Foreground = Theme.Brush(Root, "AtlasMuted") });
        if (message.Kind == "report") header.Children.Add(new TextBlock { Text = "回报", FontSize = 12, Foreground = Theme.Brush(Root, "AtlasAccent"), VerticalAlignment = VerticalAlignment.Center });
        // The title is cut to 60 characters with an ellipsis. CharacterEllipsis and MaxWidth 260
        // may shorten it further on screen. The full text is still shown when the row is expanded.
        header.Children.Add(new TextBlock { Text = title.Length > 60 ? title[..60] + "…" : title, FontSize = 12.5, Foreground = Theme.Brush(Root, "AtlasMuted"), TextTrimming = TextTrimming.CharacterEllipsis, MaxWidth = 260 });
        return new Expander
        {
            Header = header,
            Content = new TextBlock { Text = message.Text, FontSize = 13, TextWrapping = TextWrapping.Wrap, IsTextSelectionEnabled = true, Foreground = Theme.Brush(Root, "AtlasText") },
            HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Left, Padding = new Thickness(12, 6, 12, 6)
        };
    }
}
