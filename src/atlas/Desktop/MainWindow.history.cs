/*
 * Handles the chat window's per-message and per-conversation commands: copying a message,
 * regenerating or resending from an earlier user turn, stopping a run, renaming the title in
 * place, exporting or copying the whole conversation, and deleting a saved session. Resending
 * rewinds the server session to just before the chosen turn, reloads the view from the server, and
 * only then sends again. Renaming swaps ChatTitle for the ChatTitleEdit box, and EndRename
 * reverses that swap. Most handlers return silently when no conversation is active, and show a
 * failure's message through ShowError.
 */
using System.Text;
using System.Text.RegularExpressions;
using Atlas.Protocol;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Atlas.Desktop;

public sealed partial class MainWindow {
  void RowExited(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e) {
    if (ActionsOf(sender) is { } row) row.Opacity = 0;
  }
  void CopyMessage(object sender, RoutedEventArgs e) {
    // Only user and assistant items yield text; any other data context copies nothing.
    var text = (sender as FrameworkElement)?.DataContext switch { UserItem user => user.Text, AssistantItem assistant => assistant.Text, _ => null };
    if (text != null) CopyText(text);
  }
  // 让上一条用户消息再跑一遍。
  async void RegenerateClicked(object sender, RoutedEventArgs e) {
    if (_active is not { } view) return;
    if (view.Items.OfType<UserItem>().LastOrDefault() is not { } item) return;
    await Resend(view, item, item.Text);
  }
  // 回到这条消息之前，再把它重新发一遍。
  async Task Resend(SessionView view, UserItem item, string text) {
    try {
      var all = view.Items.OfType<UserItem>().ToList();
      // Position is counted from the end, so the local list and the server's turn list line up at
      // their newest entries even when the server holds fewer early turns. Example: five local
      // user items with the target at index 3 gives fromEnd 1; with four server turns that picks
      // list[2].
      var fromEnd = all.Count - 1 - all.IndexOf(item);
      var user = await Rpc(view, Client.UserTurns);
      // A null result from Rpc ends the resend without an error message here.
      if (user is not { } turns) return;
      var list = turns.GetProperty("turns").EnumerateArray().ToList();
      if (list.Count == 0) throw new InvalidOperationException("这个对话没有保存到磁盘，不能从中间重新开始");
      if (fromEnd >= list.Count) throw new InvalidOperationException("找不到这条消息了，它可能已经被压缩进摘要里");
      // 回到这条用户消息之前，编辑器就回到这里。
      var entry = ServerMessage.Str(list[list.Count - 1 - fromEnd], "entryId");
      if (await Rpc(view, id => Client.Navigate(id, entry)) == null) return;
      // The view is reloaded after the rewind so the resent message lands after the trimmed
      // history.
      await LoadHistory(view);
      // 只有原来那条带附件的消息才去编译；其余照原样发，不经过壳里转一手。
      var finalText = text;
      if (item.Files.Length > 0) {
        var uploads = item.Files.Select(path => new { type = "ready", path }).ToArray();
        // Each attached path becomes a "ready" upload entry, and the composed "text" from the
        // local call replaces the plain text.
        finalText = ServerMessage.Str(await Local(new { type = "compose_message", text, files = uploads, inline = false }), "text");
      }
      await Send(view, finalText, null);
    } catch (Exception error) { ShowError(error.Message); }
  }
  void ErrorSettings(object sender, RoutedEventArgs e) { ShowSettings("models"); }
  async void ErrorCompact(object sender, RoutedEventArgs e) { if (_active is { } view) await Slash(view, "/compact"); }
  // 忙碌的时候：agent 跑完这一轮下一条才发出去。
  void QueueClicked(object sender, RoutedEventArgs e) { SubmitComposer(true); }
  async void StopClicked(object sender, RoutedEventArgs e) {
    // Stopping only applies while the session runs a turn or any team member is still working.
    if (_active is not { } view || !(view.Running || (view.Team?.AnyWorking ?? false))) return;
    if (_core != null) await _core.SendAsync(Client.Rpc(view.Id, Client.Abort(_core.NextId())));
  }
  void StartRename(object sender, RoutedEventArgs e) { BeginRename(); }
  void TitleDoubleTapped(object sender, Microsoft.UI.Xaml.Input.DoubleTappedRoutedEventArgs e) { BeginRename(); }
  void BeginRename() {
    if (_active == null) return;
    ChatTitleEdit.Text = _active.Title;
    ChatTitle.Visibility = Visibility.Collapsed;
    ChatTitleEdit.Visibility = Visibility.Visible;
    ChatTitleEdit.Focus(FocusState.Programmatic);
    ChatTitleEdit.SelectAll();
  }
  async void RenameKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e) {
    if (e.Key == Windows.System.VirtualKey.Enter) { e.Handled = true; await EndRename(true); }
    else if (e.Key == Windows.System.VirtualKey.Escape) { e.Handled = true; await EndRename(false); }
  }
  async void RenameLostFocus(object sender, RoutedEventArgs e) { await EndRename(true); }
  async Task EndRename(bool save) {
    // This makes a second call return at once, such as the LostFocus that can follow an Enter or
    // Escape that already closed the box.
    if (ChatTitleEdit.Visibility != Visibility.Visible) return;
    ChatTitleEdit.Visibility = Visibility.Collapsed;
    ChatTitle.Visibility = Visibility.Visible;
    var name = ChatTitleEdit.Text.Trim();
    // An empty, unchanged or cancelled name leaves the title as it was, and the box is still
    // closed.
    if (!save || name.Length == 0 || _active is not { } view || name == view.Title) return;
    if ((await Rpc(view, id => Client.Rename(id, name))) == null) return;   // 失败了原来的名字还在
    // The title is re-read from the server's state rather than taken from the typed name.
    if (await Rpc(view, Client.GetState) is { } state) view.UseState(RpcState.From(state));
    SyncHeader();
    RenderSidebar();
    // The history search is passed on only when it is at least three characters long; otherwise
    // the full list is loaded.
    await RefreshHistory(Search.Text.Trim().Length >= 3 ? Search.Text.Trim() : null);
  }
  static string FileNameOf(string title) {
    // Windows 文件名不能带这些；标题里常有“/”和冒号。
    var name = Regex.Replace(title, @"[\\/:*?""<>|\r\n]+", " ").Trim();
    // Runs of forbidden characters collapse to one space, so "plan/notes" becomes "plan notes"; an
    // empty result falls back to a default name, and longer names are cut to 60 characters.
    return name.Length == 0 ? "对话" : name[..Math.Min(60, name.Length)];
  }
  // 把对话渲染成文本。
  async Task<string> ExportText(SessionView view, string format) {
    return ServerMessage.Str(await FileRequest(new { type = "export", format, title = view.Title }), "text");
  }
  async Task Export(string format, string kind, string extension) {
    if (_active is not { } view) return;
    try {
      var text = await ExportText(view, format);
      if (await PickSavePathAsync(FileNameOf(view.Title), kind, extension) is not { } path) return;
      // UTF8Encoding(false) writes the file without a byte order mark.
      await File.WriteAllTextAsync(path, text, new UTF8Encoding(false));
      view.Items.Add(new NoticeItem("已导出到 " + path));
    } catch (Exception error) { ShowError(error.Message); }
  }
  void ExportMarkdown(object sender, RoutedEventArgs e) { Export("md", "Markdown", ".md"); }
  void ExportHtml(object sender, RoutedEventArgs e) { Export("html", "网页", ".html"); }
  async void CopyConversation(object sender, RoutedEventArgs e) {
    if (_active is not { } view) return;
    try { CopyText(await ExportText(view, "md")); view.Items.Add(new NoticeItem("已复制整个对话")); }
    catch (Exception error) { ShowError(error.Message); }
  }
  async Task DeleteSaved(HistoryEntry entry) {
    if (_core == null) return;
    if (!await Confirm("删除历史对话", "删除“" + entry.Title + "”？对话记录会移到配置目录的 trash 文件夹里，需要时可以找回。", "删除")) return;
    try {
      var request = _core.NextId();
      await _core.RequestAsync(request, Client.DeleteSession(request, entry.Path));
      await RefreshHistory(Search.Text.Trim().Length >= 3 ? Search.Text.Trim() : null);
    } catch (Exception error) { ShowError(error.Message); }
  }
}
