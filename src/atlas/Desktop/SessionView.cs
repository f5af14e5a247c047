using System.Collections.ObjectModel;
using System.Text.Json;
using Atlas.Protocol;

namespace Atlas.Desktop;

/// <summary>
/// One open chat tab: the conversation as the UI sees it, mostly a fold of the
/// protocol's agent events. <see cref="Items"/> is bound directly; everything else the UI
/// needs changes through <see cref="Observable"/> so toolbars and headers stay live.
/// </summary>
public sealed class SessionView : Observable
{
    /// <summary>
    /// Conversation entries in display order; once _shown is set, every item added here is marked
    /// Fresh by the handler in the constructor.
    /// </summary>
    public ObservableCollection<ChatItem> Items { get; } = [];
    /// <summary>
    /// Raised on agent_end with the exit reason, or "completed" when the event carries no exit
    /// object.
    /// </summary>
    public event Action<string>? Ended;
    public event Action<string>? Noticed;
    public event Action<Pending>? Asks;
    public HashSet<string> Commands { get; } = [];
    public List<(string Name, string Hint)> CommandHints { get; } = [];
    public List<PendingFile> Attachments { get; } = [];
    /// <summary>
    /// Replaced as a whole by UseState and edited key by key by "status" events; the presence of
    /// the "plan" key is what turns plan mode on.
    /// </summary>
    public Dictionary<string, string> Statuses { get; private set; } = [];
    public List<(string Content, string Status)> Todos { get; private set; } = [];
    public List<string> Notes { get; } = [];
    /// <summary>
    /// Newest change first, one entry per path (compared with SamePath), each carrying how many
    /// times it was changed and a sequence number.
    /// </summary>
    public ObservableCollection<FileChange> Changes { get; } = [];

    public SessionView(OpenInfo info)
    {
        Info = info;
        foreach (string warning in info.Warnings)
            Items.Add(new NoticeItem("⚠ " + warning, true));
        // While _shown is false (before the first LoadHistory and during it) additions are neither
        // marked Fresh nor trigger SyncActions; LoadHistory does one pass at its end instead.
        Items.CollectionChanged += (_, e) =>
        {
            if (!_shown) return;
            // Runs on every structural change, removals included; streaming deltas only change
            // item properties and never reach this handler.
            SyncActions();
            if (e.NewItems is null) return;
            foreach (ChatItem item in e.NewItems.OfType<ChatItem>())
                item.Fresh = true;
        };
    }

    public OpenInfo Info { get; }
    public string Id => Info.Session;
    public bool LocalOnly { get; private set; }

    public bool Running
    {
        get => _running;
        private set
        {
            // StartedAt is stamped only on a false-to-true change, so repeated "running" states
            // keep the original start time.
            if (value && !_running) StartedAt = DateTimeOffset.Now;
            Set(ref _running, value);
            // Status is computed from Running, so bindings on it must be told as well.
            Changed(nameof(Status));
            SyncActions();
        }
    }
    public DateTimeOffset? StartedAt { get; private set; }
    public int MessageCount { get; private set; }
    public ContextUsage? Context { get; private set; }
    /// <summary>
    /// A counter rather than a flag: each "start" phase adds one, any other phase subtracts one,
    /// and it never drops below zero.
    /// </summary>
    public int Learning { get; private set; }       // 后台正在整理这段会话
    /// <summary>
    /// Tool calls that have started but whose toolResult has not arrived yet.
    /// </summary>
    public IEnumerable<ToolItem> RunningTools => _tools.Values;

    /// <summary>本会话（主对话 + 子任务 + 小队）的用量合计。</summary>
    public (long Input, long Output, double Cost) UsageTotals
    {
        get
        {
            // _usage is a value tuple, so total is a copy and adding member totals leaves _usage
            // unchanged. Example: _usage (1000, 200, 0.01) plus one member (500, 100, 0.005) gives
            // (1500, 300, 0.015).
            var total = _usage;
            foreach (TeamMember member in Team?.Members ?? [])
                (total.Input, total.Output, total.Cost) = (total.Input + member.Input,
                    total.Output + member.Output, total.Cost + member.Cost);
            return total;
        }
    }

    /// <summary>本会话正在执行的小队；<c>null</c> 表示没有小队。</summary>
    public TeamState? Team { get; private set; }

    /// <summary>小队的状况变了；有队员收到消息或有动静时带上队员名，否则是 <c>null</c>。</summary>
    public event Action<string?>? TeamChanged;

    /// <summary>开窗时读档带回的小队快照。</summary>
    public void LoadTeam(JsonElement result)
    {
        // A missing or non-object "team" property means no team: Team is cleared and listeners are
        // notified with no member name.
        if (!result.TryGetProperty("team", out JsonElement snapshot)
            || snapshot.ValueKind != JsonValueKind.Object)
        {
            Team = null;
            TeamChanged?.Invoke(null);
            return;
        }
        // 不让消息计数倒退：历史页可能比实时事件慢一步。
        Dictionary<string, int>? seen = Team?.Seq;
        TeamState state = new();
        Team = state;
        // members, tasks, messages and budget are read with GetProperty, so a snapshot lacking any
        // of them throws; presets is optional and defaults to an empty list.
        state.Members = snapshot.GetProperty("members").EnumerateArray().Select(TeamState.Member).ToList();
        state.Tasks = snapshot.GetProperty("tasks").EnumerateArray().Select(TeamState.Task).ToList();
        state.Presets = snapshot.TryGetProperty("presets", out JsonElement presets) && presets.ValueKind == JsonValueKind.Array
            ? presets.EnumerateArray().Select(TeamState.Preset).ToList()
            : [];
        Team.Messages.AddRange(snapshot.GetProperty("messages").EnumerateArray().Select(TeamState.Message));
        Team.UseBudget(snapshot.GetProperty("budget"));
        // Each count remembered from the previous state is written over whatever the new state
        // holds for that member.
        if (seen is not null) foreach (var (member, count) in seen) Team.Seq[member] = count;
        // Every path listed under a member's "changed" goes through AddChange, which raises its
        // count and moves it to the front of Changes.
        foreach (JsonElement member in snapshot.GetProperty("members").EnumerateArray())
        {
            if (member.TryGetProperty("changed", out JsonElement changed) && changed.ValueKind == JsonValueKind.Array)
                foreach (JsonElement path in changed.EnumerateArray())
                    AddChange(path.GetString() ?? "");
        }
        // Usage includes member totals through UsageTotals, so a new snapshot changes it.
        Changed(nameof(Usage));
        TeamChanged?.Invoke(null);
    }

    /// <summary>小队广播消息进来：来信已落盘，用量条也得跟着动。</summary>
    private void TeamEvent(string type, JsonElement e)
    {
        // Team events can arrive before any snapshot; they then build on an empty TeamState.
        Team ??= new TeamState();
        string? arrived = null;
        switch (type)
        {
            case "team_tasks":
                Team.Tasks = e.GetProperty("tasks").EnumerateArray().Select(TeamState.Task).ToList();
                break;
            case "team":                                 // 指派 / 主动换队员 / 预算变化：名单整份重发
                Team.Members = e.GetProperty("members").EnumerateArray().Select(TeamState.Member).ToList();
                Team.UseBudget(e.GetProperty("budget"));
                Changed(nameof(Usage));
                break;
            case "team_message":
                TeamMessage note = TeamState.Message(e.GetProperty("message"));
                Team.Messages.Add(note);
                // Both sender and recipient are checked, and each one who is a member is bumped;
                // when both are members, arrived ends as the recipient because To is checked last.
                foreach (string name in new[] { note.From, note.To })
                    if (Team.Members.Any(member => member.Name == name)) { Team.Bump(name); arrived = name; }
                break;
            case "team_activity":                        // 队员自己的动静，顺便攒下改动
            {
                arrived = Str(e, "member");
                Team.Bump(arrived);
                // 工作树里的改动落在另外一个目录，列表与差异都对不上。
                if (e.TryGetProperty("worktree", out JsonElement tree) && tree.ValueKind == JsonValueKind.True) break;
                JsonElement entry = e.GetProperty("activity");
                // Only a successful tool_end of a tool in ChangingTools that has a non-empty
                // args.path records a file change; team changes carry no preview.
                if (Str(entry, "type") != "tool_end") break;
                if (entry.TryGetProperty("isError", out JsonElement errored) && errored.ValueKind == JsonValueKind.True) break;
                JsonElement call = entry.GetProperty("call");
                if (!ChangingTools.Contains(Str(call, "name")) || !call.TryGetProperty("args", out JsonElement args)) break;
                string? changed = Str(args, "path");
                if (changed is { Length: > 0 }) ToolDone?.Invoke(AddChange(changed)!, null);
                break;
            }
        }
        // Every team event fires TeamChanged (with a member name or null) and then StatusChanged,
        // whichever branch ran.
        TeamChanged?.Invoke(arrived);
        StatusChanged?.Invoke();
    }

    public event Action? StatusChanged;             // 条目、运行中的子任务等变了
    public event Action<SubtaskRow>? SubtaskChanged;

    /// <summary>开过的所有子任务，按开始顺序；侧边栏要按状态/描述筛它。</summary>
    public IEnumerable<ToolItem> Delegates =>
        Items.OfType<ToolItem>().Where(tool => tool.Name == "delegate" && tool.Subtasks.Count > 0);

    /// <summary>
    /// Picks the last delegate call with this id; an unknown or null id yields null and the
    /// subagent event is dropped.
    /// </summary>
    private ToolItem? DelegateCall(string? id) => Delegates.LastOrDefault(tool => tool.Id == id);

    /// <summary>列表变了就看一眼重试该出现在哪条——只在结构性变化时做，流式的增量帧不动它。
    /// 只认最后一条用户消息之后的那条助手消息：它原地换掉，不把后面的回答一起撤掉。</summary>
    private void SyncActions()
    {
        int user = -1, reply = -1;
        for (int i = 0; i < Items.Count; i++)
            if (Items[i] is UserItem) user = i;
            else if (Items[i] is AssistantItem) reply = i;
        // Example: [User, Assistant, User, Assistant] gives user=2 and reply=3, so only item 3 can
        // be retried; for [User, Assistant, User] reply=1 is not after user=2, so no item can be
        // retried.
        int retryable = user >= 0 && reply > user ? reply : -1;
        for (int i = 0; i < Items.Count; i++)
        {
            if (Items[i] is UserItem u) u.CanAct = !Running;
            else if (Items[i] is AssistantItem a) { a.Idle = !Running; a.CanRetry = !Running && i == retryable; }
        }
    }

    /// <summary>这些改动随文件改回去了；已经在也照标。</summary>
    public void MarkUndone(IEnumerable<string> paths)
    {
        foreach (string path in paths)
        {
            // Paths not present in Changes are ignored; a match is replaced by a copy with Undone
            // set, which raises a Replace notification on the collection.
            int at = Changes.ToList().FindIndex(change => SamePath(change.Path, path));
            if (at >= 0) Changes[at] = Changes[at] with { Undone = true };
        }
    }

    /// <summary>
    /// Set only by UseState and by model_changed events.
    /// </summary>
    public string Model
    {
        get => _model;
        private set => Set(ref _model, value);
    }

    /// <summary>
    /// An active plan status overrides the permission mode, and unrecognised modes fall back to
    /// "default". Example: "acceptEdits" with plan off gives "acceptEdits"; any other unknown value
    /// gives "default".
    /// </summary>
    public string Mode => _planOn ? "plan" : _mode is "acceptEdits" or "auto" or "bypass" ? _mode : "default";

    public string Title
    {
        get
        {
            // A non-blank session name wins; otherwise the first user message is flattened to at
            // most 40 characters; with no user message a fixed placeholder is shown.
            if (!string.IsNullOrWhiteSpace(_name))
                return _name!;
            UserItem? first = Items.OfType<UserItem>().FirstOrDefault();
            return first is null ? "新对话" : Shorten(first.Text, 40);
        }
    }

    public string Subtitle => $"{Settings.Ui.ProfileLabel(Info.Profile)} · {Info.Cwd}";

    /// <summary>标题下面一行：角色在前——多开几个标签时名称才扫得出来，目录只是辅助信息。</summary>
    public string ShortSubtitle
    {
        get
        {
            // Trailing separators are trimmed first, so "C:\work\proj\" yields "proj"; a bare root
            // yields an empty name, and then only the profile label is shown.
            string folder = Path.GetFileName(Info.Cwd.TrimEnd('\\', '/'));
            return folder.Length > 0 ? $"{Settings.Ui.ProfileLabel(Info.Profile)} · {folder}"
                                     : Settings.Ui.ProfileLabel(Info.Profile);
        }
    }

    /// <summary>
    /// Empty while idle, so the UI can hide the status text.
    /// </summary>
    public string Status => Running ? "正在工作" : "";

    /// <summary>右上角的入账，例如 "↑36k ↓2.1k"；还没打字时为空。</summary>
    public string Usage
    {
        get
        {
            (long input, long output, double cost) = UsageTotals;
            // Example: 36000 input and 2100 output tokens at cost 0.0123 give "↑36k ↓2.1k ·
            // $0.0123"; the cost alone cannot make the text appear.
            return input + output != 0 ? $"↑{Tokens(input)} ↓{Tokens(output)} · ${cost:0.0000}" : "";
        }
    }

    /// <summary>开窗时读档回来的历史，先于任何实时帧接上。整张刷新：这时还没人打过下一句。</summary>
    public void LoadHistory(JsonElement result)
    {
        // Turning _shown off keeps the bulk adds from being marked Fresh and from running
        // SyncActions once per item.
        _shown = false;
        Items.Clear();
        // Clear also removed the open warnings the constructor added, so they are put back first.
        foreach (string warning in Info.Warnings) Items.Add(new NoticeItem("⚠ " + warning, true));
        Changes.Clear();
        Todos = [];
        foreach (JsonElement element in result.GetProperty("items").EnumerateArray())
            if (ChatItem.FromDisplay(element) is { } item)
            {
                Items.Add(item);
                if (item is ToolItem tool) ToolFinished(tool, false);
            }
        JsonElement usage = result.GetProperty("usage");
        // History carries the running total, so it replaces _usage rather than adding to it.
        _usage = (usage.GetProperty("input").GetInt64(), usage.GetProperty("output").GetInt64(),
            usage.GetProperty("cost").GetDouble());
        _shown = true;
        SyncActions();
        Changed(nameof(Usage));
        Changed(nameof(Title));
        StatusChanged?.Invoke();
    }

    /// <summary>编辑类工具落了一次改动：改动记录，以及可预览的差异（可能没有）。</summary>
    public event Action<FileChange, string?>? ToolDone;

    private void ReadTodos(ToolItem tool)
    {
        if (tool.Name != "todo_write" || tool.Args.ValueKind != JsonValueKind.Object) return;
        if (!tool.Args.TryGetProperty("todos", out JsonElement list) || list.ValueKind != JsonValueKind.Array) return;
        Todos = [.. list.EnumerateArray().Select(todo => (Str(todo, "content"), Str(todo, "status")))];
        StatusChanged?.Invoke();
    }

    private void ToolFinished(ToolItem tool, bool live)
    {
        ReadTodos(tool);
        if (tool.IsError) return;
        // In history no live subagent events will come, so file changes are taken from the
        // delegate's reports instead.
        if (!live && tool.Name == "delegate")           // 实时的文件候选会随子任务进度一起回来
            foreach (JsonElement report in tool.Reports())
                if (report.TryGetProperty("changed", out JsonElement changed) && changed.ValueKind == JsonValueKind.Array)
                    foreach (JsonElement path in changed.EnumerateArray()) AddChange(path.GetString() ?? "");
        FileChange? change = ChangingTools.Contains(tool.Name) && tool.Arg("path") is { Length: > 0 } file
            ? AddChange(file) : null;
        // ToolDone fires only for live finishes, with the tool's "preview" detail as the diff.
        if (live) ToolDone?.Invoke(change!, tool.Detail("preview"));
    }

    /// <summary>同一路径再次改动时排到最前并累加。</summary>
    private FileChange? AddChange(string path)
    {
        // Example: adding "a", then "b", then "A" gives [A (count 2, seq 3), b (count 1, seq 2)];
        // the case-insensitive match keeps the newer spelling. An empty path records nothing and
        // returns null.
        if (path.Length == 0) return null;
        FileChange? old = Changes.FirstOrDefault(c => SamePath(c.Path, path));
        var change = new FileChange(path, (old?.Count ?? 0) + 1, ++_changeSeq);
        if (old is not null) Changes.Remove(old);
        Changes.Insert(0, change);
        return change;
    }

    // 按任务号归位的子任务事件。
    private void Subagent(JsonElement e)
    {
        // A missing or non-numeric task index becomes -1, and the event is dropped like one with
        // an unknown call id or an index outside Subtasks.
        int task = e.TryGetProperty("task", out JsonElement n) && n.ValueKind == JsonValueKind.Number ? n.GetInt32() : -1;
        ToolItem? call = DelegateCall(Str(e, "toolCallId"));
        if (call is null || task < 0 || task >= call.Subtasks.Count) return;
        SubtaskRow row = call.Subtasks[task];
        JsonElement activity = e.GetProperty("activity");
        switch (Str(activity, "type"))
        {
            case "start":
                row.Started();
                break;
            case "tool_start":
                row.ToolStarted(Str(activity.GetProperty("call"), "name"),
                    e.TryGetProperty("display", out JsonElement d) && d.TryGetProperty("summary", out JsonElement sum) ? sum.GetString() ?? "" : "");
                break;
            case "tool_end":
                row.ToolEnded();
                // 子任务自己改的文件也进最近改动、能批量撤销；失败的那次不算改过。
                JsonElement toolCall = activity.GetProperty("call");
                if (activity.TryGetProperty("isError", out JsonElement err) && err.ValueKind == JsonValueKind.True) break;
                if (!ChangingTools.Contains(Str(toolCall, "name")) || !toolCall.TryGetProperty("args", out JsonElement args)) break;
                string? path = Str(args, "path");
                if (path is { Length: > 0 }) ToolDone?.Invoke(AddChange(path)!, null);
                break;
            case "end":
                row.Report(activity.GetProperty("report"));
                break;
        }
        // Fires for every event that reached a row, including activity types not handled above.
        SubtaskChanged?.Invoke(row);
        StatusChanged?.Invoke();
    }

    private void AddUsage(JsonElement report)
    {
        // Reports without a usage object add nothing; each present field must exist, or
        // GetProperty throws.
        if (!report.TryGetProperty("usage", out JsonElement usage) || usage.ValueKind != JsonValueKind.Object) return;
        _usage = (_usage.Input + usage.GetProperty("input").GetInt64(),
            _usage.Output + usage.GetProperty("output").GetInt64(),
            _usage.Cost + usage.GetProperty("cost").GetDouble());
    }

    /// <summary>点一条资料时该打开的 PDF：这条及以上最近读过的；往上都没有就取后文里最靠后读过的。</summary>
    public string? PdfBefore(int index)
    {
        // Searches from index (clamped to the last item) up to the top, then from the end down to
        // index+1. Example: PDFs at items 2 and 7: index 5 gives item 2; index 1 finds nothing
        // above and gives item 7. Empty Items gives null.
        for (int i = Math.Min(index, Items.Count - 1); i >= 0; i--)
            if (Pdf(Items[i])?.Length > 0) return Pdf(Items[i])!;
        for (int i = Items.Count - 1; i > index; i--)      // 后文相关度低一档，但总好过干等
            if (Pdf(Items[i])?.Length > 0) return Pdf(Items[i])!;
        return null;
    }

    /// <summary>本会话读过或编过的 PDF，最近的在前、不重复；素材抽屉的"本会话"拿它排最前。</summary>
    public IEnumerable<string> SessionPdfs()
    {
        List<string> paths = [];
        // Walks tool items newest first, skips failed calls and drops exact duplicate strings;
        // differing separators or case are not merged here.
        foreach (ToolItem tool in Items.OfType<ToolItem>().Reverse())
        {
            if (tool.IsError) continue;
            string? file = tool.Name == "pdf_read" ? tool.Arg("path")
                         : tool.Name == "latex_build" ? tool.Detail("pdf") : null;
            if (file is { Length: > 0 } && !paths.Contains(file)) paths.Add(file);
        }
        return paths;
    }

    /// <summary>
    /// Example: "C:\Docs\a.tex" and "c:/docs/A.TEX" count as the same path.
    /// </summary>
    private static bool SamePath(string a, string b) =>
        string.Equals(a.Replace('\\', '/'), b.Replace('\\', '/'), StringComparison.OrdinalIgnoreCase);

    private readonly Dictionary<string, ToolItem> _tools = [];
    private AssistantItem? _live;
    private bool _running;
    private bool _planOn;
    private string _model = "";
    private string _mode = "default";
    private string? _name;
    private bool _shown;                            // 开窗读档翻完之前别算动作：那时条目都还没正式到齐
    private (long Input, long Output, double Cost) _usage;
    private int _changeSeq;
    /// <summary>
    /// Tools whose "path" argument is recorded as a changed file when the call succeeds.
    /// </summary>
    static readonly HashSet<string> ChangingTools =
        ["write", "edit", "notebook_edit", "plot", "import_references", "slides_export", "cnki_import", "paper_translate", "pdf_translate"];

    /// <summary>一条内容的 PDF 路径；工具失败时那个参数可能是瞎编的。</summary>
    internal static string? Pdf(ChatItem item)
    {
        // Uses the same tool-to-path mapping as SessionPdfs, so both agree on what counts as a
        // PDF.
        if (item is not ToolItem tool || tool.IsError) return null;
        return tool.Name switch { "pdf_read" => tool.Arg("path"), "latex_build" => tool.Detail("pdf"), _ => null };
    }

    public void Apply(RpcMessage message)
    {
        switch (message)
        {
            case RpcReady ready:
                UseState(ready.State);
                break;
            case RpcPermissionRequest:
            case RpcQuestion:
                // Permission requests and questions are not added to Items; they go to listeners
                // wrapped with this session.
                Asks?.Invoke(new Pending(this, message));
                break;
            case RpcEvent evt:
                Event(evt.Type, evt.Event);
                break;
            case RpcResponse { Display: { } result } when result.TryGetProperty("items", out var items):
                // Closing the live bubble first decides what the last item is: an empty one is
                // removed, a filled one is frozen in place.
                EndLive();
                // If the conversation already ends in an assistant error, incoming assistant items
                // are skipped so the error stays the visible reply; other item kinds are still
                // appended.
                bool skipError = Items.LastOrDefault() is AssistantItem last
                    && last.ErrorTitle is { Length: > 0 };
                foreach (var item in items.EnumerateArray())
                    if (ChatItem.FromDisplay(item) is { } chat && (!skipError || chat is not AssistantItem))
                        Items.Add(chat);
                break;
        }
    }

    // ----- 事件 -----

    public void UseState(RpcState state)
    {
        // Goes through the Model setter, which raises its own change notification.
        Model = state.Model;
        _mode = state.Mode;
        _planOn = state.Statuses.ContainsKey("plan");
        _name = state.Name;
        MessageCount = state.MessageCount;
        // A state without context figures keeps the previous Context.
        if (state.Context is { } usage) Context = usage;
        Statuses = state.Statuses;
        LocalOnly = state.LocalOnly;
        // Goes through the Running setter, so StartedAt, Status and the retry buttons follow the
        // snapshot.
        Running = state.IsRunning;
        Changed(nameof(Mode));
        Changed(nameof(Title));
        StatusChanged?.Invoke();
    }

    private void Event(string type, JsonElement e)
    {
        switch (type)
        {
            case "agent_start":
                Running = true;
                // Opens an empty live bubble at once; Message inserts the user's message before it
                // while it stays empty.
                Live();
                break;
            case "agent_end":
                Running = false;
                EndLive();
                Ended?.Invoke(e.TryGetProperty("exit", out JsonElement exit) ? Str(exit, "reason") : "completed");
                // Tools still tracked at the end never got a result; they stop showing as running
                // and tracking restarts from nothing.
                foreach (ToolItem tool in _tools.Values) tool.IsRunning = false;
                _tools.Clear();
                break;
            case "stream":
                Stream(e.GetProperty("event"));
                break;
            case "message":
                Message(e);
                break;
            case "tool_start":
            {
                JsonElement call = e.GetProperty("call");
                string summary = e.TryGetProperty("display", out JsonElement d) && d.TryGetProperty("summary", out JsonElement s)
                    ? s.GetString() ?? "" : "";
                var tool = new ToolItem(Str(call, "name"), summary) { Id = Str(call, "id") };
                if (call.TryGetProperty("args", out JsonElement args)) tool.Start(args);
                if (tool.Name == "delegate") tool.StartSubtasks();
                // A repeated call id replaces the earlier entry in _tools, while both items remain
                // in Items.
                _tools[Str(call, "id")] = tool;
                Items.Add(tool);
                ReadTodos(tool);
                StatusChanged?.Invoke();
                break;
            }
            case "subagent":
                Subagent(e);
                break;
            case "team" or "team_tasks" or "team_message" or "team_activity":
                TeamEvent(type, e);
                break;
            case "tool_update":
                if (_tools.TryGetValue(Str(e, "toolCallId"), out ToolItem? running))
                {
                    // Keeps only the last four lines of the accumulated output. Example: "a\nb\nc"
                    // plus "\nd\ne" becomes "b\nc\nd\ne".
                    string[] lines = (running.Output + Str(e, "text")).Split('\n');
                    running.Output = string.Join('\n', lines.TakeLast(4));
                }
                break;
            case "mode_changed":
                _mode = Str(e, "mode");
                Changed(nameof(Mode));
                break;
            case "model_changed":
            {
                JsonElement model = e.GetProperty("model");
                Model = $"{Str(model, "provider")}/{Str(model, "id")}";
                break;
            }
            case "status":
            {
                // A string "text" sets the status; a missing or non-string text removes the key.
                bool set = e.TryGetProperty("text", out var text) && text.ValueKind == JsonValueKind.String;
                if (set) Statuses[Str(e, "key")] = text.GetString()!;
                else Statuses.Remove(Str(e, "key"));
                if (Str(e, "key") == "plan") { _planOn = set; Changed(nameof(Mode)); }
                StatusChanged?.Invoke();
                break;
            }
            case "learning":
                // Example: two starts and one end leave 1; an end arriving at 0 stays at 0.
                Learning = Math.Max(0, Learning + (Str(e, "phase") == "start" ? 1 : -1));
                StatusChanged?.Invoke();
                break;
            // Other session_switched reasons are ignored here.
            case "session_switched" when Str(e, "reason") == "rename":
                Changed(nameof(Title));
                break;
            case "notice":
                Items.Add(new NoticeItem(Str(e, "text"), Str(e, "tone") == "error"));
                Noticed?.Invoke(Str(e, "text"));
                break;
            case "warning":
                Items.Add(new NoticeItem("⚠ " + Str(e, "text"), true));
                break;
            // Only the end phase adds a notice; the token counts are written as their raw JSON
            // text.
            case "compaction" when Str(e, "phase") == "end":
                Items.Add(new NoticeItem(
                    $"上下文已压缩：{e.GetProperty("tokensBefore")} → {e.GetProperty("tokensAfter")} tokens", false));
                break;
        }
    }

    private void Stream(JsonElement inner)
    {
        switch (Str(inner, "type"))
        {
            case "start":
                // Ends the previous bubble first, so a retried response gets a new bubble and an
                // empty leftover one is removed.
                EndLive();                              // 重试会另起一条 start
                _live = new AssistantItem { IsLive = true };
                Items.Add(_live);
                break;
            case "text_delta":
                // A delta arriving without a prior start still gets a bubble, because Live()
                // creates one on demand.
                Live().Text += Str(inner, "delta");
                break;
            case "thinking_delta":
                Live().Thinking += Str(inner, "delta");
                break;
            case "error":
                // The live bubble is removed even if it already holds text.
                if (_live is not null) Items.Remove(_live);
                _live = null;
                break;
            case "fallback":
                Items.Add(new NoticeItem(
                    $"{Str(inner, "from")} 出错（{Str(inner, "errorKind")}），改用 {Str(inner, "to")}", false));
                break;
        }
    }

    private void Message(JsonElement e)
    {
        JsonElement message = e.GetProperty("message");
        string role = Str(message, "role");
        // Without a display.items array, items is empty and the message adds nothing to Items.
        JsonElement display = e.TryGetProperty("display", out JsonElement d) && d.TryGetProperty("items", out JsonElement i)
            ? i : default;
        List<ChatItem> items = display.ValueKind == JsonValueKind.Array
            ? display.EnumerateArray().Select(ChatItem.FromDisplay).OfType<ChatItem>().ToList()
            : [];

        if (role == "assistant")
        {
            // The final assistant items take the live bubble's exact position, so anything added
            // after it keeps its place.
            int position = _live is null ? -1 : Items.IndexOf(_live);
            if (position >= 0)
            {
                Items.RemoveAt(position);
                // The collection handler has just marked each inserted item Fresh; clearing it
                // keeps this replacement of the streamed text from being treated as new.
                foreach (ChatItem item in items) { Items.Insert(position++, item); item.Fresh = false; }
            }
            else
                foreach (ChatItem item in items) Items.Add(item);
            _live = null;
            JsonElement usage = message.GetProperty("usage");
            // Cached prompt tokens count as input. Example: input 1200, cacheRead 30000, output
            // 400 add 31200 to Input and 400 to Output; cost comes from cost.total.
            _usage.Input += usage.GetProperty("input").GetInt64() + usage.GetProperty("cacheRead").GetInt64();
            _usage.Output += usage.GetProperty("output").GetInt64();
            _usage.Cost += usage.GetProperty("cost").GetProperty("total").GetDouble();
            Changed(nameof(Usage));
            StatusChanged?.Invoke();
        }
        else if (role == "toolResult" && _tools.Remove(Str(message, "toolCallId"), out ToolItem? tool))
        {
            ToolItem? result = items.OfType<ToolItem>().FirstOrDefault();
            // The first tool item in the display supplies output and error state; without one the
            // output is emptied and the call counts as successful.
            tool.Output   = result?.Output   ?? "";
            tool.IsError  = result?.IsError  ?? false;
            tool.IsRunning = false;
            if (display.ValueKind == JsonValueKind.Array && display.GetArrayLength() > 0)
                tool.Finish(display[0]);               // 耗时算在真正跑完的那一刻，不能挪到事件回来之后塞
            if (tool.Name == "delegate")
            {
                tool.FinishSubtasks();                 // 前台跑完了就没有子任务再写回来
                // Each subtask report's usage is folded into _usage at the moment the delegate
                // finishes.
                foreach (JsonElement report in tool.Reports())
                    AddUsage(report);
                Changed(nameof(Usage));
                foreach (SubtaskRow row in tool.Subtasks) SubtaskChanged?.Invoke(row);
            }
            ToolFinished(tool, true);
            StatusChanged?.Invoke();
        }
        else
        {
            // While the live bubble is still empty, new items go before it. Example: an empty
            // bubble at index 5 gets a user message inserted at 5 and moves to 6. Once it holds
            // text, items are appended after it.
            int at = _live is { Text.Length: 0, Thinking.Length: 0 } ? Items.IndexOf(_live) : -1;
            foreach (ChatItem item in items)
            {
                if (at >= 0) Items.Insert(at++, item);
                else Items.Add(item);
            }
            // The title may come from the first user message.
            if (role == "user") Changed(nameof(Title));
        }
    }

    /// <summary>流式文本挂上去的那条；没有就在末尾开一条。</summary>
    private AssistantItem Live()
    {
        if (_live is null)
        {
            _live = new AssistantItem { IsLive = true };
            Items.Add(_live);
        }
        return _live;
    }

    private void EndLive()
    {
        // An empty bubble is removed; one with text or thinking stays but stops being live.
        if (_live is null) return;
        if (_live.Text.Length == 0 && _live.Thinking.Length == 0)
            Items.Remove(_live);
        else
            _live.IsLive = false;
        _live = null;
    }

    private static string Str(JsonElement e, string name) => ServerMessage.Str(e, name);

    private static string Shorten(string text, int max)
    {
        // Runs of whitespace collapse to single spaces. Example: "fix\n\n the  bug" becomes "fix
        // the bug"; text longer than max is cut to max characters plus an ellipsis.
        string flat = string.Join(' ', text.Split(['\n', '\r', '\t', ' '], StringSplitOptions.RemoveEmptyEntries));
        return flat.Length <= max ? flat : flat[..max] + "…";
    }

    /// <summary>
    /// Example: 999 gives "999", 2100 gives "2.1k", 1500000 gives "1.5M".
    /// </summary>
    private static string Tokens(long count) =>
        count < 1000 ? count.ToString() : count < 1_000_000 ? $"{count / 1000.0:0.#}k" : $"{count / 1e6:0.0}M";
}
