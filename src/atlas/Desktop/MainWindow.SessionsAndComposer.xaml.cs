/*
 * Routes host messages to the open session views, opens, reopens and adopts sessions, and drives
 * the composer that sends text to the active one. OpenSession and ReopenSession ask the core for
 * an OpenInfo and pass it to Adopt, which builds one SessionView per session id, wires its events
 * and loads its history, state, team and command list through Rpc. Rpc turns the host's line
 * protocol into request and reply by listening on the core's Received event for the matching
 * session and id. Show makes a view active. SubmitComposer routes slash commands, mentions or
 * plain messages through Send. Shared fields such as _active, _open, _reopening and _syncing tie
 * these methods together.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Atlas.Desktop.Flow;
using Atlas.Desktop.Rendering;
using Atlas.Desktop.Settings;
using Atlas.Protocol;
using Microsoft.Web.WebView2.Core;
using Path = System.IO.Path;
using Microsoft.UI.Text;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.Windows.Storage.Pickers;
using WinRT.Interop;

namespace Atlas.Desktop;

public sealed partial class MainWindow
{
    /// <summary>
    /// Dispatches by message type, and any other type is ignored. RPC envelopes for a session id
    /// not in _open are dropped by the null-conditional call.
    /// </summary>
    private void Receive(ServerMessage message)
    {
        switch (message)
        {
            case ModelsMessage models:
                _models = models.Models;
                _defaultModel = models.DefaultModel;
                SyncSetup(models.NeedsSetup);
                SyncComposer();
                break;
            case RpcEnvelope rpc:
            {
                var view = _open.FirstOrDefault(v => v.Id == rpc.Session);
                view?.Apply(rpc.Message);
                if (view == _active) SyncComposer();
                break;
            }
            // A close for the session being reopened is skipped, because ReopenSession removes and
            // replaces that view itself. Closing the active view shows the first remaining one, or
            // the welcome screen when none is left.
            case ClosedMessage closed when closed.Session != _reopening:
            {
                var view = _open.FirstOrDefault(v => v.Id == closed.Session);
                if (view is not null) _open.Remove(view);
                if (view == _active) Show(_open.FirstOrDefault());
                break;
            }
            // Only errors not tied to a request id are shown here.
            case ErrorMessage { RequestId: null } error:
                ShowError(error.Error);
                break;
        }
    }

    /// <summary>
    /// Does nothing without a core. The model falls back to _defaultModel, and the optional first
    /// message is sent only after the new view is shown. Any failure becomes an error card.
    /// </summary>
    private async Task OpenSession(string? cwd, string? resume = null, string? model = null, string? send = null, string? profile = null)
    {
        if (_core is null) return;
        try
        {
            var info = await _core.OpenAsync(cwd, model ?? _defaultModel, profile, resume);
            var view = await Adopt(info);
            Show(view);
            if (send is not null) await Send(view, send);
        }
        catch (Exception error) { ShowError(error.Message); }
    }

    // Close the session's windows and open a fresh one in place.
    private async Task<SessionView?> ReopenSession(SessionView view)
    {
        // Returns null when there is no core, or when the session is running, after telling the
        // user to wait.
        if (_core is null) return null;
        if (view.Running) { ShowError("它还在工作，等它做完再试。"); return null; }
        // The old position is kept so the fresh view takes the same place in _open.
        var at = _open.IndexOf(view);
        // Set before windows close so Receive ignores the old id's ClosedMessage. It is cleared in
        // finally on every path.
        _reopening = view.Id;
        try
        {
            // ToList takes a snapshot, so the loop does not enumerate _flows while Close runs.
            foreach (var window in _flows.Where(w => w.View == view).ToList()) window.Close();
            var info = await _core.ReopenAsync(view.Id);
            // The old view is removed only after ReopenAsync succeeds, so on failure it stays
            // listed. Example: a view at index 2 of 4 is removed, and Adopt inserts its
            // replacement at index 2 of the remaining 3.
            _open.Remove(view);
            var fresh = await Adopt(info, at);
            Show(fresh);
            return fresh;
        }
        catch (Exception error)
        {
            ShowError(error.Message);
            return null;
        }
        finally { _reopening = null; }
    }

    /// <summary>
    /// Returns the existing view unchanged when the session id is already open, so events are wired
    /// and history loaded only once per view. Each handler checks view == _active, so background
    /// sessions never repaint the conversation area.
    /// </summary>
    private async Task<SessionView> Adopt(OpenInfo info, int at = -1)
    {
        var view = _open.FirstOrDefault(v => v.Id == info.Session);
        if (view is null)
        {
            view = new(info);
            // Ask is marshalled to the UI thread through the dispatcher queue.
            view.Asks += pending => _ui.TryEnqueue(() => Ask(pending));
            WatchForShell(view);
            view.ToolDone += (change, preview) => OnToolDone(view, change, preview);
            view.Changes.CollectionChanged += (_, _) =>
            {
                if (view == _active) SyncChanges();
            };
            view.StatusChanged += () =>
            {
                if (view == _active) RenderStatus();
            };
            view.SubtaskChanged += row => OnSubtaskChanged(view, row);
            view.TeamChanged += name => OnTeamChanged(view, name);
            view.PropertyChanged += (_, e) =>
            {
                if (view == _active)
                {
                    SyncHeader();
                    RenderStatus();
                    // When the active session finishes a run, git and status state are refreshed
                    // without awaiting.
                    if (e.PropertyName == nameof(view.Running) && !view.Running)
                    {
                        _ = RefreshGit();
                        _ = RefreshStatusState();
                    }
                }
                if (e.PropertyName is nameof(view.Running) or nameof(view.Title)) RenderSidebar();
                // History is refreshed with the search box text as a filter only when it has at
                // least 3 characters. For "ab" the query is null, so the list is unfiltered.
                if (e.PropertyName == nameof(view.Running) && !view.Running) _ = RefreshHistory(Search.Text.Trim() is { Length: >= 3 } q ? q : null);
            };
            // An index in 0..Count inserts there. -1 or an out-of-range index appends.
            if (at >= 0 && at <= _open.Count) _open.Insert(at, view);
            else _open.Add(view);
            // The view is already in _open, so RPC envelopes arriving during loading reach it
            // through Receive.
            await LoadHistory(view);
            // If the command list does not come back, Commands stays empty, so plan mode is hidden
            // and only the built-in slash commands work.
            var list = await Rpc(view, Client.ListCommands);
            if (list is { } catalog && catalog.TryGetProperty("commands", out var entries))
                foreach (var entry in entries.EnumerateArray())
                {
                    view.Commands.Add(ServerMessage.Str(entry, "name"));
                    view.CommandHints.Add((ServerMessage.Str(entry, "name"), ServerMessage.Str(entry, "description")));
                }
        }
        return view;
    }

    private async Task LoadHistory(SessionView view)
    {
        // Assumes _core is set, which every caller checks first. The history reply is cast to
        // LocalResultMessage, so any other reply type throws.
        var id = _core!.NextId();
        var history = (LocalResultMessage)await _core.RequestAsync(id, Client.History(id, view.Id));
        view.LoadHistory(history.Result);

        // State and team are fetched one after another. A null reply skips that step.
        if (await Rpc(view, Client.GetState) is { } state)
            view.UseState(RpcState.From(state));

        if (await Rpc(view, Client.GetTeam) is { } team)
            view.LoadTeam(team);
    }

    // One request and the answer that matches it: the host talks lines, not calls, so.
    private async Task<JsonElement?> Rpc(SessionView view, Func<string, object> make, TimeSpan? patience = null)
    {
        // The handler is subscribed before SendAsync so a reply that arrives at once is not
        // missed. RunContinuationsAsynchronously keeps the awaiting code from running inside the
        // Received callback.
        var id = _core!.NextId();
        var request = make(id);
        var reply = new TaskCompletionSource<RpcResponse>(TaskCreationOptions.RunContinuationsAsynchronously);
        void Receive(ServerMessage message)
        {
            if (message is RpcEnvelope { Message: RpcResponse response } envelope && envelope.Session == view.Id && response.Id == id)
                reply.TrySetResult(response);
        }
        _core.Received += Receive;
        try
        {
            await _core.SendAsync(Client.Rpc(view.Id, request));
            // Waits 30 seconds unless told otherwise. A timeout returns null with no error card,
            // and exceptions from SendAsync propagate to the caller.
            var response = await reply.Task.WaitAsync(patience ?? TimeSpan.FromSeconds(30));
            if (!response.Ok) ShowError(response.Error ?? "请求失败");
            // A failed reply shows its error and yields null. A successful reply without a Result
            // yields a default JsonElement, not null.
            return response.Ok ? response.Result.GetValueOrDefault() : null;
        }
        catch (TimeoutException) { return null; }
        finally { _core.Received -= Receive; }
    }

    /// <summary>
    /// Keeps at most 200 sessions. An unnamed session is titled from its first prompt through
    /// OneLine with 40. The subtitle joins source and time with " · " after dropping empty parts,
    /// so a null source leaves no leading separator. An unparsable UpdatedAt becomes
    /// DateTimeOffset.MinValue.
    /// </summary>
    private async Task RefreshHistory(string? query = null)
    {
        if (_core is null) return;
        var id = _core.NextId();
        try
        {
            var sessions = (SessionsMessage)await _core.RequestAsync(id, Client.ListSessions(id, query));
            _history = sessions.Items.Take(200).Select(item => new HistoryEntry(item.Path, item.Cwd,
                string.IsNullOrWhiteSpace(item.Name) ? OneLine(item.FirstPrompt, 40) : item.Name,
                string.Join(" · ", new[] { item.Source is null ? "" : $"来自 {item.Source}", When(item.UpdatedAt) }.Where(part => part.Length > 0)),
                DateTimeOffset.TryParse(item.UpdatedAt, out var when) ? when : DateTimeOffset.MinValue)).ToList();
            RenderSidebar();
        }
        catch (Exception error) { ShowError(error.Message); }
    }

    private void Show(SessionView? view)
    {
        var switched = view != _active;
        // Detaching before _active changes keeps ItemsChanged from firing for a session no longer
        // shown.
        if (_active is not null)
            _active.Items.CollectionChanged -= ItemsChanged;   // a parked session grows nobody's thread
        HideSettings();
        HideUsage();
        _active = view;
        // With no view, FirstRun replaces Welcome while setup is still needed.
        Welcome.Visibility = view is null && !_needsSetup ? Visibility.Visible : Visibility.Collapsed;
        FirstRun.Visibility = view is null && _needsSetup ? Visibility.Visible : Visibility.Collapsed;
        Conversation.Visibility = view is null ? Visibility.Collapsed : Visibility.Visible;
        RenderSidebar();
        if (view is null)
        {
            EnterWelcome();
            return;
        }
        view.Items.CollectionChanged += ItemsChanged;
        Messages.ItemsSource = view.Items;
        BindPanel(view);
        BindSubtasks();
        BindTeam();
        SyncHeader();
        SyncComposer();
        SyncAttachments();
        SyncEmpty();
        RenderStatus();
        ScrollToEnd();
        Input.Focus(FocusState.Programmatic);
        RenderAsk();
        // The entry animation plays only when the active view really changes, not when the same
        // view is shown again.
        if (switched)
        {
            Motion.Enter(ChatHeader, new(0, 4), 0, 260);
            Motion.Enter(Messages, new(0, 12), 30, 360);
        }
    }

    private void SyncHeader()
    {
        // Does nothing when no session is active.
        if (_active is null) return;
        ChatTitle.Text = _active.Title;
        ChatSubtitle.Text = _active.ShortSubtitle;
        ToolTipService.SetToolTip(ChatSubtitle, _active.Info.Cwd);
        UsageText.Text = _active.Usage;
        LocalBadge.Visibility = _active.LocalOnly ? Visibility.Visible : Visibility.Collapsed;
        LocalOnlyItem.Text = _active.LocalOnly ? "取消“只用本地模型”" : "只用本地模型（这个文件夹）";
        SyncTranslate();
        // Undo-all is offered only while idle and while at least one change is not yet undone.
        UndoAllButton.IsEnabled = !_active.Running && _active.Changes.Any(change => !change.Undone);
    }

    // The composer's controls only offer what this session will accept; a run in flight
    // swaps Send for the two ways of joining it and turns the stop button on.
    private void SyncComposer()
    {
        // While _syncing is true, ModeChanged and ModelChanged ignore the selection changes made
        // here, so refilling the boxes sends no RPC. The finally block resets it even if a step
        // throws.
        _syncing = true;
        try
        {
            var view = _active;
            var running = view?.Running ?? false;
            // A working team counts as busy even when the session itself is idle.
            var anyClockedIn = running || view?.Team?.AnyWorking == true;
            var offering = anyClockedIn;
            var canSend = view is not null && CanSend(view);
            // Busy with nothing to send turns Send into a stop button. Busy with text shows Stop,
            // and the Queue button only while the session itself runs. Idle enables Send only when
            // CanSend allows it.
            var stopping = offering && !canSend;

            QueueButton.Visibility = running && canSend ? Visibility.Visible : Visibility.Collapsed;
            StopButton.Visibility = offering && canSend ? Visibility.Visible : Visibility.Collapsed;
            SendIcon.Glyph = stopping ? "\uE71A" : "\uE74A";   // Stop : Send
            SendIcon.FontSize = stopping ? 12 : 14;            // geometry optical sizes differ slightly
            SendButton.IsEnabled = offering || canSend;
            ToolTipService.SetToolTip(SendButton, stopping ? "停止" : running ? "插话（Atlas 会在下一步看到）" : "发送");
            AutomationProperties.SetName(SendButton, stopping ? "停止" : running ? "插话" : "发送");

            // Plan mode is listed only when the host reports a plan command.
            var modes = Modes.Where(m => m.Mode != "plan" || view?.Commands.Contains("plan") == true).ToList();
            ModeBox.ItemsSource = modes.Select(m => m.Label).ToList();
            // Math.Max turns a missing mode's -1 into 0, so the first entry is selected.
            ModeBox.SelectedIndex = Math.Max(0, modes.FindIndex(m => m.Mode == (view?.Mode ?? "default")));
            ToolTipService.SetToolTip(ModeBox, view?.Mode switch
            {
                "auto" => "每个操作先由模型审批，只有可能危害电脑或泄露密钥的才来问你；批准的会在操作旁标出",
                "bypass" => "完全访问：所有操作直接执行，不再问你；只有绝不允许的命令和受保护的文件仍会拦下",
                _ => null
            });
            var full = view?.Mode == "bypass";
            ModeBox.Foreground = Theme.Brush(Root, full ? "AtlasDanger" : "AtlasMuted");
            FullAccessNote.Visibility = full ? Visibility.Visible : Visibility.Collapsed;

            var models = ComposerModels();
            ModelBox.ItemsSource = models.Select(m => m.Name).ToList();
            // A model not in the list gives -1, which leaves the box with no selection.
            ModelBox.SelectedIndex = models.FindIndex(m => m.Ref == view?.Model);

            UsageText.Text = view?.Usage ?? "";

            // Attachments are resynced only when the blind-images state differs from what the tray
            // shows.
            if ((view is not null && BlindImages(view)) != _blindShown) SyncAttachments();   // tray glyphs toggle
        }
        finally { _syncing = false; }
    }

    // Sending never waits for a run to finish: while one is going, the text steers it,
    // or with `queue` follows it up once the current turn is done.
    private async Task Send(SessionView view, string text, JsonElement? images = null, bool queue = false)
    {
        // Blank or whitespace-only text is ignored.
        if (_core is null || text.Trim().Length == 0) return;
        var id = _core.NextId();
        // While running, text is sent as a follow-up or a steer, images are not sent, and pending
        // notes stay for later.
        if (view.Running)
            await _core.SendAsync(Client.Rpc(view.Id, queue ? Client.FollowUp(id, text) : Client.Steer(id, text)));
        else
        {
            // Notes are answers to an earlier question: they lead the next turn the user starts,
            // and leave with it (a dismissed card must not come back with a later turn).
            var message = string.Join("\n\n", view.Notes.Concat(new[] { text }));
            // Example: notes ["A"] and text "B" send "A\n\nB", then the notes are cleared.
            view.Notes.Clear();
            await _core.SendAsync(Client.Rpc(view.Id, Client.Prompt(id, message, images)));
        }
    }

    /// <summary>
    /// Runs without awaiting. SubmitComposer reports its own errors.
    /// </summary>
    private void SendClicked(object sender, RoutedEventArgs e) => _ = SubmitComposer(false);

    // Send while a run is going joins it; when nothing can be sent, the button stops the
    // run instead. `queue` waits for the current turn rather than steering it.
    private async Task SubmitComposer(bool queue)
    {
        if (_active is not { } view || _core is null) return;
        var text = Input.Text;
        // When nothing can be sent, the submit aborts a busy session or team and otherwise does
        // nothing.
        if (!CanSend(view))
        {
            if (view.Running || view.Team?.AnyWorking == true)
                await _core.SendAsync(Client.Rpc(view.Id, Client.Abort(_core.NextId())));
            return;
        }
        try
        {
            // Input is cleared before the command runs, so the line is gone even if the command
            // fails.
            if (text.TrimStart().StartsWith('/')) { Input.Text = ""; await Slash(view, text.Trim()); return; }
            if (MentionOf(view, text) is { } mention)
            {
                Input.Text = "";
                // A mention goes to the named teammate as a team message. The notice appears only
                // if the host accepts it.
                var result = await Rpc(view, id => Client.TeamMessage(id, mention.Name, mention.Body));
                if (result is not null) view.Items.Add(new NoticeItem("已发给 " + mention.Name + "：" + mention.Body));
                return;
            }
            // Composed before the input and attachments are cleared, so if ComposeMessage throws,
            // the user's text and attachments remain.
            var (message, images) = await ComposeMessage(view, text);
            Input.Text = "";
            view.Attachments.Clear();
            SyncAttachments();
            // Captured before sending so the notice reflects whether the text joined a run at
            // submit time.
            var willQueue = view.Running;
            await Send(view, message, images, queue);
            if (willQueue) view.Items.Add(new NoticeItem(queue ? "已排队：" + text.Trim() : "已插话：" + text.Trim()));
        }
        catch (Exception e) { ShowError(e.Message); }
        finally { SyncComposer(); }       // drops the queue button once the run's over
    }

    // Except /new /compact /learn, slash commands go to the host: their expansion comes
    // back as a notice or as `prompt`, and is sent as one.
    private async Task Slash(SessionView view, string line)
    {
        // Splits on whitespace. "/compact  keep code" gives name "compact" and args "keep code". A
        // bare "/" gives an empty name, which falls to the default branch.
        var parts = line[1..].Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
        var name = parts.FirstOrDefault() ?? "";
        var args = string.Join(' ', parts.Skip(1));
        switch (name)
        {
            case "new": await OpenSession(view.Info.Cwd, profile: view.Info.Profile); break;
            case "compact":
            {
                const int patience = 5 * 60;   // a long conversation can take minutes over a slow link
                // A notice appears only when the host says compacted is false. A null reply adds
                // nothing.
                if (await Rpc(view, id => Client.Compact(id, args.Length > 0 ? args : null), TimeSpan.FromSeconds(patience)) is { } compacted
                    && compacted.TryGetProperty("compacted", out var done) && !done.GetBoolean())
                    view.Items.Add(new NoticeItem("内容还不多，不需要压缩。"));
                break;
            }
            case "learn":
                view.Items.Add(new NoticeItem("正在复盘这次对话…"));
                // Reports nothing new when the reply has no record object or the record lists no
                // changes.
                if (await Rpc(view, Client.Review, TimeSpan.FromSeconds(5 * 60)) is { } review
                    && (!review.TryGetProperty("record", out var record) || record.ValueKind != JsonValueKind.Object || !Ui.Items(record, "changes").Any()))
                    view.Items.Add(new NoticeItem("复盘完成：没有需要记下的新内容。"));
                break;
            default:
                // Unknown names get an error notice listing the built-ins plus the host's
                // commands.
                if (!view.Commands.Contains(name))
                {
                    var known = string.Join(' ', view.Commands.Select(command => "/" + command));
                    view.Items.Add(new NoticeItem("没有 /" + name + " 这个命令。可用：/new /compact /learn " + known, true));
                    break;
                }
                if (await Rpc(view, id => Client.Command(id, name, args), TimeSpan.FromSeconds(5 * 60)) is not { } result) return;  // already answered with an error card
                var text = ServerMessage.Str(result, "message");
                if (text is { Length: > 0 }) view.Items.Add(new NoticeItem(text));
                // A returned prompt is sent as an ordinary message, so it follows Send's running
                // and idle rules.
                if (ServerMessage.Str(result, "prompt") is { Length: > 0 } prompt) await Send(view, prompt);
                break;
        }
    }

    private async void InputKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // With the "ctrl" send key, Enter sends only with Ctrl held. Otherwise Enter sends unless
        // Shift is held, so Shift+Enter falls through to the text box. Handled Enter is consumed
        // even when nothing can be sent.
        if (e.Key == Windows.System.VirtualKey.Enter
            && (Prefs.Current.SendKey == "ctrl" ? IsKeyDown(Windows.System.VirtualKey.Control) : !IsKeyDown(Windows.System.VirtualKey.Shift)))
        {
            e.Handled = true;
            if (_active is { } view && CanSend(view)) SendClicked(sender, e);
            return;
        }
        // Esc stops the agent whenever it's working
        else if (e.Key == Windows.System.VirtualKey.Escape && _active is { } idle
            && (idle.Running || idle.Team?.AnyWorking == true) && _core is not null)
        {
            e.Handled = true;
            await _core.SendAsync(Client.Rpc(idle.Id, Client.Abort(_core.NextId())));
            return;
        }
        // Other keys resync the composer through the dispatcher queue, after this key event has
        // been processed.
        _ui.TryEnqueue(SyncComposer);
    }

    private async void ModeChanged(object sender, SelectionChangedEventArgs e)
    {
        // Skipped while SyncComposer is filling the box, or when there is no session or core.
        if (_syncing || _active is null || _core is null || ModeBox.SelectedItem is not string label) return;
        var next = Modes.First(m => m.Label == label).Mode;
        var view = _active;
        // Declining full access calls SyncComposer, which puts the selection back on the current
        // mode.
        if (next == "bypass" && view.Mode != "bypass" && !await ConfirmFullAccessAsync()) { SyncComposer(); return; }
        try
        {
            // Plan is not a host mode: it is sent as default mode plus the plan command on.
            // Leaving plan turns the command off first, and entering it turns the command on after
            // the mode is set.
            if (view.Mode == "plan" && next != "plan")
                await Rpc(view, id => Client.Command(id, "plan", "off"));
            await Rpc(view, id => Client.SetMode(id, next == "plan" ? "default" : next));
            if (next == "plan")
                await Rpc(view, id => Client.Command(id, "plan", "on"));
        }
        catch (Exception error) { ShowError(error.Message); }
    }

    private async void ModelChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_syncing || _active is null || _core is null || ModelBox.SelectedIndex < 0) return;
        // Indexes ComposerModels, the same list SyncComposer used to fill the box, so positions
        // line up.
        var model = ComposerModels()[ModelBox.SelectedIndex].Ref;
        // Choosing the model already in use sends nothing.
        if (model == _active.Model) return;
        try { await Rpc(_active, id => Client.SetModel(id, model)); }
        catch (Exception error) { ShowError(error.Message); }
    }

    /// <summary>
    /// Showing no session returns to the welcome or first-run screen without closing anything.
    /// </summary>
    private void NewChat(object sender, RoutedEventArgs e) => Show(null);

    /// <summary>
    /// Opens a session with no folder under the "assistant" profile.
    /// </summary>
    private async void StartAssistant(object sender, RoutedEventArgs e) => await OpenSession(null, null, null, null, "assistant");
}
