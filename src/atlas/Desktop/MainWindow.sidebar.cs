/*
 * Drives the sidebar's animated open and close, the empty-conversation hint with quick-start
 * buttons, and the card that asks the user to answer pending permission requests and questions.
 * Ask queues a Pending in _asks, or under the developer auto-allow setting answers a permission
 * request at once. RenderAsk shows at most one card, for the first pending item of the active
 * session, and Answer removes the item, re-renders, then sends the reply over _core.
 * PermissionCard builds the card from the request: a diff or plain description, an optional deny
 * reason, and deny, always-allow and allow buttons, with a separate wording for team merges.
 */
using Atlas.Desktop.Rendering;
using Atlas.Protocol;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.System;

namespace Atlas.Desktop;

public sealed partial class MainWindow {
  void CollapseSidebar(object sender, RoutedEventArgs e) { _sidebarStepped = false; ShowSidebar(false); }
  void ExpandSidebar(object sender, RoutedEventArgs e) { _sidebarStepped = false; ShowSidebar(true); }
  void ShowSidebar(bool open, bool save = true) {
    // Passing save false changes the sidebar without storing the choice in preferences.
    if (save) Prefs.Current.SidebarOpen = open;
    _sidebarShown = open;
    FitPanel();
    SidebarExpand.Visibility = open ? Visibility.Collapsed : Visibility.Visible;
    // Before the root has loaded there is nothing to animate, so width and visibility are set
    // directly.
    if (!Root.IsLoaded) {
      SidebarColumn.Width = new GridLength(open ? SidebarWidth : 0);
      SidebarBack.Visibility = SidebarPanel.Visibility = open ? Visibility.Visible : Visibility.Collapsed;
    } else if (open) {
      // Width 先到，等动画走了一半才显示内容会让横条先窄一下再贴上去。背板和内容跟着 Width 一起出现。
      SidebarBack.Visibility = SidebarPanel.Visibility = Visibility.Visible;
      // Opacity drops to zero at once, the column widens over 320 ms, and only then does the
      // content fade in over 220 ms.
      Motion.Fade(SidebarPanel, 0, 0);
      Motion.Width(SidebarColumn, SidebarWidth, 320, () => Motion.Fade(SidebarPanel, 1, 220));
    } else {
      Motion.Fade(SidebarPanel, 0, 120);
      // The collapse callback checks _sidebarShown because the sidebar may have been reopened
      // during the 300 ms animation; opacity is reset to 1 only once the panel is hidden.
      Motion.Width(SidebarColumn, 0, 300, () => { if (!_sidebarShown) { SidebarBack.Visibility = SidebarPanel.Visibility = Visibility.Collapsed; Motion.Fade(SidebarPanel, 1, 0); } });
    }
    var padding = ChatHeader.Padding;
    // The header's left padding grows to 52 while the sidebar is closed, which is when
    // SidebarExpand is visible.
    ChatHeader.Padding = new Thickness(open ? 28 : 52, padding.Top, padding.Right, padding.Bottom);
  }
  void SyncEmpty() {
    // A conversation counts as empty when it holds nothing but notices; with no active view the
    // hint is hidden.
    var empty = _active is { } view && !view.Items.Any(item => item is not NoticeItem);
    EmptyHint.Visibility = empty ? Visibility.Visible : Visibility.Collapsed;
    if (!empty) return;
    // 研究画像给几个具体的起手式。
    QuickStarts.Children.Clear();
    if (_active?.Info.Profile != "research") return;
    // Starts are laid out in rows of up to three, so five starts give a row of three and a row of
    // two.
    foreach (var pair in ResearchStarts.Chunk(3)) {
      var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, HorizontalAlignment = HorizontalAlignment.Center };
      foreach (var (label, glyph, text) in pair) row.Children.Add(QuickStart(label, glyph, text));
      QuickStarts.Children.Add(row);
    }
  }
  Button QuickStart(string label, string glyph, string text) {
    var content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 7, Children = {
      new FontIcon { Glyph = glyph, FontSize = 13, Foreground = Theme.Brush(Root, "AtlasMuted") },
      new TextBlock { Text = label, FontSize = 13 }
    }};
    var button = new Button { Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["OutlineButton"], Content = content, CornerRadius = new CornerRadius(16), Padding = new Thickness(12, 6, 12, 6) };
    AutomationProperties.SetName(button, label);
    // A start whose text begins with '/' runs as a slash command; any other is sent as a message.
    button.Click += async (_, _) => { if (_active is { } view) { if (text.StartsWith('/')) await Slash(view, text); else await Send(view, text); } };
    return button;
  }
  void Ask(Pending pending) {
    // Auto-allow covers only permission requests; questions are still queued for the user.
    if (_dev.AutoAllow && pending.Message is RpcPermissionRequest) {
      _core!.SendAsync(Client.Rpc(pending.Session.Id, Client.PermissionResponse(_core!.NextId(), ((RpcPermissionRequest)pending.Message).RequestId, "allow")));
      return;
    }
    _asks.Add(pending);
    RenderSidebar();
    RenderAsk();
  }
  bool Waiting(SessionView view) => _asks.Any(pending => pending.Session == view);
  // 发话中心当前只显示活跃对话那一条。
  void RenderAsk() {
    // Pending items whose session is no longer open are dropped before choosing what to show.
    _asks.RemoveAll(pending => !_open.Contains(pending.Session));
    var current = _active == null ? null : _asks.FirstOrDefault(pending => pending.Session == _active);
    // When the same item is already shown the card is kept as it is, so any feedback being typed
    // is not lost.
    if (current == _asked) return;
    _asked = current;
    if (current == null) {
      AskCard.Visibility = Visibility.Collapsed;
      AskCard.Child = null;
    } else {
      AskCard.Child = current.Message switch { RpcPermissionRequest permission => PermissionCard(current, permission), RpcQuestion asked => QuestionCard(current, asked), _ => null };
      AskCard.Visibility = Visibility.Visible;
      Motion.Enter(AskCard, new System.Numerics.Vector2(0, 14), 0);
      ScrollToEnd();
    }
  }
  async void Answer(Pending pending, object answer) {
    _asks.Remove(pending);
    RenderSidebar();
    RenderAsk();
    // Focus returns to the input only when no further card replaced the answered one in the active
    // session.
    if (_asked == null && _active == pending.Session) Input.Focus(FocusState.Programmatic);
    if (_core == null) return;
    try { await _core.SendAsync(Client.Rpc(pending.Session.Id, answer)); }
    catch (Exception error) { ShowError(error.Message); }
  }
  Grid PermissionCard(Pending pending, RpcPermissionRequest message) {
    var request = message.Request;
    // A diff is read only when the request's display data is a JSON object with a "diff" property.
    var diff = request.Display.HasValue && request.Display.Value.ValueKind == System.Text.Json.JsonValueKind.Object && request.Display.Value.TryGetProperty("diff", out var raw) ? DiffData.From(raw) : null;
    var isMerge = request.ToolName == "team_merge";
    var body = new StackPanel { Spacing = 10 };
    // For a non-merge request the reason becomes the card's title, unless it is empty or the
    // generic "Needs approval.", which gives an empty title.
    var title = isMerge ? "这个成员在自己的独立副本里改了下面这些文件。合并后改动才会写进你的文件夹，之后也能在“改动”页撤销。" : request.Reason.Length > 0 && request.Reason != "Needs approval." ? request.Reason : "";
    if (isMerge) body.Children.Add(Small(request.Description, "AtlasMuted"));
    if (diff != null && diff.Lines is { Count: > 0 }) {
      // Outside a merge the heading uses the tool's "path" argument; without one it is null and
      // the heading shows only the stats.
      var path = isMerge ? "全部改动" : request.Args.ValueKind == System.Text.Json.JsonValueKind.Object && request.Args.TryGetProperty("path", out var p) ? p.GetString() : null;
      body.Children.Add(new TextBlock { Text = path + "  " + diff.Stats, FontFamily = Mono, FontSize = 12.5, Foreground = Tint("AtlasMuted"), TextTrimming = TextTrimming.CharacterEllipsis });
      body.Children.Add(CodeFrame(DiffView.Create(body, diff, request.ToolName == "write" ? 1 : 0, 220), false));
    } else if (request.Description.Length > 0 && !isMerge) {
      body.Children.Add(CodeFrame(new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, MaxHeight = 180, Content = new TextBlock { Text = request.Description, FontFamily = Mono, FontSize = 12.5, IsTextSelectionEnabled = true } }, true));
    }
    var feedback = new TextBox { PlaceholderText = isMerge ? "不合并时可以告诉它哪里要改" : "拒绝时可以告诉 Atlas 原因或者该怎么做", TextWrapping = TextWrapping.Wrap, AcceptsReturn = true, MaxHeight = 110, Visibility = Visibility.Collapsed };
    body.Children.Add(feedback);
    var note = AskLink(isMerge ? "说说哪里要改" : "拒绝并说明原因");
    // The first click reveals the reason box and relabels the link; a later click with a non-empty
    // reason sends a deny carrying that reason, and an empty reason does nothing.
    note.Click += (_, _) => {
      if (feedback!.Visibility == Visibility.Collapsed) {
        feedback.Visibility = Visibility.Visible;
        note!.Content = isMerge ? "先不合并" : "先拒绝";
        feedback.Focus(FocusState.Programmatic);
        return;
      }
      var reason = feedback.Text.Trim();
      if (reason.Length == 0) return;
      note.Content = isMerge ? "说说哪里要改" : "拒绝并说明原因";
      feedback.Text = "";
      feedback.Visibility = Visibility.Collapsed;
      Answer(pending, isMerge ? Client.PermissionResponse(_core!.NextId(), message.RequestId, "deny", reason) : Client.PermissionResponse(_core!.NextId(), message.RequestId, "deny", reason));
    };
    var deny = CardAction(isMerge ? "不合并" : "拒绝", "OutlineButton");
    deny.Click += (_, _) => Answer(pending, isMerge ? Client.PermissionResponse(_core!.NextId(), message.RequestId, "deny") : Client.PermissionResponse(_core!.NextId(), message.RequestId, "deny"));
    var allow = CardAction(isMerge ? "合并到文件夹" : "允许", "PrimaryButton");
    allow.Click += (_, _) => Answer(pending, isMerge ? Client.PermissionResponse(_core!.NextId(), message.RequestId, "allow") : Client.PermissionResponse(_core!.NextId(), message.RequestId, "allow"));
    var controls = new List<Button> { deny };
    // "Always allow" is offered only for non-merge requests that carry a suggested rule.
    if (request.Suggestion is { Length: > 0 } && !isMerge) {
      var always = CardAction("总是允许", "OutlineButton");
      ToolTipService.SetToolTip(always, "以后在这个项目里自动允许：" + request.Suggestion);
      always.Click += async (_, _) => {
        // The request is answered before the rule is saved, so a failed save still leaves it
        // allowed and only shows an error; Distinct keeps an existing rule from being added twice.
        Answer(pending, Client.PermissionResponse(_core!.NextId(), message.RequestId, "allow"));
        // The suggestion joins the project's allow rules, read fresh and written back with the deny rules, since the call replaces both lists.
        var cwd = pending.Session.Info.Cwd;
        try {
          var current = await Local(new { cmd = "project_permissions", cwd, allow = (object?)null, deny = (object?)null });
          await Local(new { cmd = "project_permissions", cwd, allow = Settings.Ui.Strings(current, "allow").Append(request.Suggestion).Distinct().ToArray(), deny = Settings.Ui.Strings(current, "deny").ToArray() });
        } catch (Exception error) { ShowError(error.Message); }
      };
      controls.Add(always);
    }
    controls.Add(allow);
    var card = AskFrame(ToolGlyph(request.ToolName), AskTitle(request.ToolName), title, pending, body, note!, controls);
    // Ctrl+Enter anywhere in the card allows the request, without reaching the button.
    card.KeyDown += (_, e) => { if (e.Key == VirtualKey.Enter && (Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control) & Windows.UI.Core.CoreVirtualKeyStates.Down) != 0) Answer(pending, Client.PermissionResponse(_core!.NextId(), message.RequestId, "allow")); };
    FocusUnlessTyping(allow);
    return card;
  }
}
