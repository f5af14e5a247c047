/*
 * Fills the fixed header controls for the member currently being viewed. The title, state line,
 * stop button, copy details and input placeholder are all taken from that member's entry in the
 * active team. CopyText produces the one-line copy summary that the member cards also use.
 * MergeShownMember is the header's merge handler and targets the same member.
 */
using Atlas.Desktop.Rendering;
using Atlas.Protocol;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    // ------------------------------------------------------------ 一个成员的过程 -----------------------------
    /// <summary>顶栏、输入框和状态跟着正在看的成员一起更新。</summary>
    private void RenderMemberHead()
    {
        // Does nothing when no member is selected, or when the active team no longer lists that
        // name. The header then keeps its previous content.
        if (_member is not { } name || _active?.Team?.Members.FirstOrDefault(m => m.Name == name) is not { } member) return;
        MemberTitle.Text = member.Name + "  ·  " + member.Role;
        MemberState.Text = Doing(member) + " · " + Count(member.Tokens) + " tokens" + (member.Cost > 0 ? $" · ${member.Cost:0.0000}" : "") + (member.Model.Length > 0 ? " · " + member.Model : "");
        MemberStop.Visibility = member.Working ? Visibility.Visible : Visibility.Collapsed;
        var copy = member.Copy;
        if (copy != null)
        {
            var status = new Dictionary<string, string> { ["added"] = "新建", ["modified"] = "修改", ["deleted"] = "删除" };
            // Status codes other than added, modified and deleted fall back to "修改". For example,
            // pending (added, a.cs) and (deleted, b.cs) produce "新建 a.cs" and "删除 b.cs" on
            // separate lines.
            var files = string.Join("\n", copy.Pending.Select(file => status.GetValueOrDefault(file.Status, "修改") + " " + file.Path));
            // The file list is appended only when it is not empty.
            MemberCopyText.Text = $"{CopyText(copy)}\n{copy.Path}（分支 {copy.Branch}）" + (files.Length > 0 ? "\n" + files : "");
            MemberCopy.Visibility = Visibility.Visible;
            MemberMerge.Visibility = copy.Pending.Length > 0 && !member.Working ? Visibility.Visible : Visibility.Collapsed;
        }
        else MemberCopy.Visibility = Visibility.Collapsed;
        MemberInput.PlaceholderText = "直接给 " + member.Name + " 发消息（Enter 发送）";
    }

    private static string CopyText(MemberCopy copy) => copy.Pending.Length == 0
        ? "在独立副本里工作 · 没有待合并的改动"
        : $"在独立副本里工作 · {copy.Pending.Length} 个文件待合并";

    private void MergeShownMember(object sender, RoutedEventArgs e)
    { if (_member is { } name) MergeMember(name); }
}
