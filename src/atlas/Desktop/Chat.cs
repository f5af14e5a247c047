/*
 * Holds the view-model items for the chat list: assistant replies, tool-call cards with one row
 * per delegated subtask, session notices, and a table that turns tool names into readable labels.
 * Each item keeps its state in private fields. Every setter or method that changes that state
 * calls Changed for each derived Visibility or text property that reads it, so those bindings
 * recompute. A ToolItem is filled in steps: Start stores the arguments, StartSubtasks builds rows
 * from the arguments' tasks array, Finish stores the final args, details and diff, and
 * FinishSubtasks settles each row from the reports in the details.
 */
using System.Text.Json;
using Atlas.Desktop.Rendering;
using Atlas.Protocol;
using Microsoft.UI.Xaml;

namespace Atlas.Desktop;

/// <summary>
/// 助手回复。文本随 text_delta 增量更新，整行走一次 Markdown——模型一帧出十多
/// 个字，逐帧重排比流式打字机慢得多。
/// </summary>
public sealed class AssistantItem : ChatItem
{
    string _text = "";
    string _thinking = "";
    bool _thinkingOpen = Prefs.Current.ThinkingOpen; // 思考过程悬在那里——沉下去不如收起来
    bool _isLive;
    bool _idle;
    bool _canRetry;
    /// <summary>
    /// Only "models" and "compact" change what is shown, through ModelsVisibility and
    /// CompactVisibility; any other value, including the default empty string, shows neither
    /// button.
    /// </summary>
    string _errorAction = "";
    /// <summary>回复正文。</summary>
    public string Text { get => _text; set { Set(ref _text, value); Changed("TextVisibility"); Changed("LiveVisibility"); Changed("MessageActionsVisibility"); Changed("RegenerateVisibility"); } }
    /// <summary>模型的思考过程——另起一层流下来，能收起。</summary>
    public string Thinking { get => _thinking; set { Set(ref _thinking, value); Changed("ThinkingVisibility"); } }
    /// <summary>思考过程摊开还是收起——初值取自偏好设置。</summary>
    public bool ThinkingOpen { get => _thinkingOpen; set { Set(ref _thinkingOpen, value); Changed("ThinkingBodyVisibility"); Changed("ThinkingAngle"); } }
    /// <summary>这一行是不是正在写——一帧还没来时放一只点，别让空白跳出来。</summary>
    public bool IsLive { get => _isLive; set { Set(ref _isLive, value); Changed("LiveVisibility"); Changed("MessageActionsVisibility"); } }
    /// <summary>空闲时才摆出"压缩"按钮。</summary>
    public bool Idle { get => _idle; set { Set(ref _idle, value); Changed("CompactVisibility"); } }
    /// <summary>能否重试——决定"重新生成"和"重试"按钮露不露。</summary>
    public bool CanRetry { get => _canRetry; set { Set(ref _canRetry, value); Changed("RegenerateVisibility"); Changed("RetryVisibility"); } }
    public Visibility TextVisibility => Text.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ThinkingVisibility => Thinking.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ThinkingBodyVisibility => ThinkingOpen ? Visibility.Visible : Visibility.Collapsed;
    public float ThinkingAngle => ThinkingOpen ? 90 : 0;
    /// <summary>
    /// The placeholder dot shows only while the reply is live and no text has arrived yet; the
    /// first non-empty Text hides it, which is why the Text setter also raises LiveVisibility.
    /// </summary>
    public Visibility LiveVisibility => IsLive && Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ErrorVisibility => ErrorTitle.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ErrorDetailVisibility =>
        ErrorDetail.Length > 0 && ErrorDetail != ErrorText ? Visibility.Visible : Visibility.Collapsed;
    /// <summary>
    /// Copy and other actions appear only once the reply has text and streaming has stopped; both
    /// Text and IsLive raise this property.
    /// </summary>
    public Visibility MessageActionsVisibility => Text.Length > 0 && !IsLive ? Visibility.Visible : Visibility.Collapsed;
    public Visibility RegenerateVisibility => CanRetry && Text.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    public Visibility RetryVisibility => CanRetry && ErrorTitle.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ModelsVisibility => _errorAction == "models" ? Visibility.Visible : Visibility.Collapsed;
    public Visibility CompactVisibility => _errorAction == "compact" && Idle ? Visibility.Visible : Visibility.Collapsed;
    public string ErrorTitle { get; private set; } = "";
    public string ErrorText { get; private set; } = "";
    /// <summary>原错误——要核对时拿出来看；不必每次都占着一块。</summary>
    public string ErrorDetail { get; private set; } = "";

    /// <summary>
    /// Replaces all three error strings and the action together, then raises every property that
    /// reads them. RegenerateVisibility does not depend on the error, so it is not raised here.
    /// </summary>
    public void SetError(string title, string text, string detail, string action = "")
    {
        _errorAction = action;
        ErrorTitle = title;
        ErrorText = text;
        ErrorDetail = detail;
        Changed(nameof(ErrorTitle));
        Changed(nameof(ErrorText));
        Changed(nameof(ErrorDetail));
        Changed(nameof(ErrorVisibility));
        Changed(nameof(ErrorDetailVisibility));
        Changed(nameof(RetryVisibility));
        Changed(nameof(ModelsVisibility));
        Changed(nameof(CompactVisibility));
    }
}

/// <summary>
/// 一次工具调用，由 tool_execution 的三个事件驱动。大块正文折在摘要下面——
/// 一个 read 拷进对话里会把整屏模型撑出去。
/// </summary>
public sealed class ToolItem : ChatItem
{
    string _output = "";
    bool _isError;
    /// <summary>
    /// Starts true, so a new card shows the spinner instead of a check or cross until IsRunning is
    /// set to false.
    /// </summary>
    bool _isRunning = true;

    public ToolItem(string name, string summary)
    {
        Name = name;
        Label = ToolLabels.For(name);
        Summary = summary;
    }

    public string Name { get; }
    public string Label { get; }
    /// <summary>一行示意：路径、命令、发给谁——卡片收住时看到做的是什么。</summary>
    public string Summary { get; }
    /// <summary>tool_execution 的调用 id——delegate 的进度流按它把行对上号。</summary>
    public string Id { get; set; } = "";
    /// <summary>delegate 派出去的每个子任务各占一行，状态、进度和产出都在卡片里流。</summary>
    public System.Collections.ObjectModel.ObservableCollection<SubtaskRow> Subtasks { get; } = [];
    public Visibility SubtasksVisibility => Subtasks.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>委派开始：按派出去的那一批各摆一行——"派了几个、各要什么"一眼看清。</summary>
    public void StartSubtasks()
    {
        // Clears earlier rows first so that calling this again does not duplicate them. If Args
        // has no "tasks" array, for example before Start has run, the list stays empty.
        Subtasks.Clear();
        if (Args.ValueKind != JsonValueKind.Object
            || !Args.TryGetProperty("tasks", out var specs) || specs.ValueKind != JsonValueKind.Array)
            return;
        int index = 0;
        // Rows take their indexes from the array order, so three specs give rows 0, 1 and 2. An
        // empty or missing role becomes "general". Id is copied into each row, so it should be set
        // before this call.
        foreach (var spec in specs.EnumerateArray())
            Subtasks.Add(new SubtaskRow(Id, index++,
                ServerMessage.Str(spec, "goal"), ServerMessage.Str(spec, "role") is { Length: > 0 } r ? r : "general"));
        Changed(nameof(SubtasksVisibility));
    }

    /// <summary>tool_execution_end 时对过一遍——进度丢过也收得到每个子任务的终态。</summary>
    public void FinishSubtasks()
    {
        // Reports are paired with rows by position. With three rows and two reports, rows 0 and 1
        // take their report, and row 2 ends as "failed" if the call errored or "stopped"
        // otherwise. This reads Details, so Finish has to run first.
        var reports = Reports().ToList();
        for (int i = 0; i < Subtasks.Count; i++)
            if (i < reports.Count) Subtasks[i].Report(reports[i]);
            else Subtasks[i].End(IsError ? "failed" : "stopped");
    }

    /// <summary>子任务产报告的顺序和派任务的顺序一致——按位对上。</summary>
    public IEnumerable<JsonElement> Reports()
    {
        // Details is a default JsonElement until Finish stores one; its ValueKind is then
        // Undefined, and this check returns an empty sequence without throwing.
        if (Details.ValueKind == JsonValueKind.Object
            && Details.TryGetProperty("tasks", out var tasks) && tasks.ValueKind == JsonValueKind.Array)
            return tasks.EnumerateArray();
        return Enumerable.Empty<JsonElement>();
    }

    /// <summary>工具的产出正文。</summary>
    public string Output { get => _output; set { Set(ref _output, value); Changed("OutputVisibility"); Changed("LinesVisibility"); Changed("Lines"); } }
    public bool IsError { get => _isError; set { Set(ref _isError, value); Changed("Glyph"); Changed("OkVisibility"); Changed("FailVisibility"); } }
    /// <summary>执行到一半还没拿到结果——另画一个旋转的圆顶着 ✓/✗ 的位置。</summary>
    public bool IsRunning { get => _isRunning; set { Set(ref _isRunning, value); Changed("Glyph"); Changed("RunningVisibility"); Changed("OkVisibility"); Changed("FailVisibility"); } }
    /// <summary>这次调用的参数——卡片里留一行示意，工具产出（diff）落进来再铺开。</summary>
    public JsonElement Args { get; private set; }
    /// <summary>工具按自己的图纸填的细节——命令是 exit / timedOut / truncated，产出里没有谁会讲一遍。</summary>
    public JsonElement Details { get; private set; }
    /// <summary>有 diff 细节的工具才有——改动一眼看清，撤销也只写得出这一份。</summary>
    public DiffData? Diff { get; private set; }
    public string DiffStats => Diff?.Stats ?? "";
    /// <summary>卡片顶上那行：这次动了哪个文件、增删多少——diff 自己撑不起一行。</summary>
    public string AddedText => Diff is { } d ? $"+{d.Added}" : "";
    /// <summary>
    /// Unlike AddedText, which shows "+0" whenever a diff exists, the removed count is left empty
    /// when nothing was removed.
    /// </summary>
    public string RemovedText => Diff is { Removed: > 0 } d ? $"−{d.Removed}" : "";
    public Visibility DiffVisibility => Diff == null ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>没有 diff、产出又不空时才摆出行数。</summary>
    public Visibility LinesVisibility => Diff == null && Output.Trim().Length > 0 ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>执行开始：参数在这一刻就落进卡片。命令要等十几秒，摘要行却要立刻有货。</summary>
    public void Start(JsonElement args)
    {
        // Cloning gives an element that does not depend on the JsonDocument the event was parsed
        // from, so it stays readable after that document is gone.
        Args = args.Clone();
        Changed(nameof(PreviewVisibility));
    }

    /// <summary>
    /// Only these tools get a file preview, and only when their args carry a non-empty string
    /// "path".
    /// </summary>
    static readonly HashSet<string> FileTools = new()
    {
        "read", "write", "edit", "pdf_read", "notebook_read", "notebook_edit", "plot",
        "slides_export", "paper_translate", "pdf_translate", "import_references", "cnki_import",
    };

    // 参数里记着这次动的是哪份文件——卡片给那行摘要配上预览，改完就能眼见为实。
    public string? PreviewPath => FileTools.Contains(Name) && Arg("path") is { Length: > 0 } p ? p : null;
    public Visibility PreviewVisibility => PreviewPath != null && !IsError ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Each field is replaced only if the end event carries it; a missing "args" keeps the value
    /// from Start, and a missing "diff" keeps Diff as it was. Every derived property is then raised
    /// in one pass.
    /// </summary>
    public void Finish(JsonElement item)
    {
        if (item.TryGetProperty("args", out var args)) Args = args.Clone();
        if (item.TryGetProperty("details", out var details)) Details = details.Clone();
        if (item.TryGetProperty("diff", out var diff)) Diff = DiffData.From(diff);
        Changed(nameof(DiffStats)); Changed(nameof(LinesVisibility));
        Changed(nameof(AddedText)); Changed(nameof(RemovedText)); Changed(nameof(DiffVisibility));
        Changed(nameof(Lines)); Changed(nameof(Approval)); Changed(nameof(ApprovalVisibility));
        Changed(nameof(PreviewVisibility));
    }

    /// <summary>权限判定替你点了头这一条——没有就是真人批的。</summary>
    public string Approval => Detail("autoApproved") ?? "";
    /// <summary>
    /// Shown only when details hold "autoApproved" as a string; a missing field or one of another
    /// type leaves the row hidden and Approval empty.
    /// </summary>
    public Visibility ApprovalVisibility => Detail("autoApproved") != null ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>参数里一个字符串字段。</summary>
    public string? Arg(string name) =>
        Args.ValueKind == JsonValueKind.Object && Args.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String
            ? v.GetString()
            : null;

    /// <summary>工具留下的细节里一个字符串字段。</summary>
    public string? Detail(string name) =>
        Details.ValueKind == JsonValueKind.Object && Details.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String
            ? v.GetString()
            : null;
    public string Glyph => IsError ? "\uE783" : "\uE73E"; // StatusCircleErrorX / CheckMark
    public Visibility RunningVisibility => IsRunning ? Visibility.Visible : Visibility.Collapsed;
    /// <summary>
    /// Ok and Fail never show while running; once stopped, IsError picks exactly one of them.
    /// </summary>
    public Visibility OkVisibility => IsRunning || IsError ? Visibility.Collapsed : Visibility.Visible;
    public Visibility FailVisibility => IsRunning || !IsError ? Visibility.Collapsed : Visibility.Visible;
    public Visibility OutputVisibility => Output.Trim().Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    /// <summary>
    /// Trailing whitespace is trimmed first so a final newline is not counted: "a\nb\n" gives 2.
    /// Empty output still gives 1, but LinesVisibility hides it in that case.
    /// </summary>
    public string Lines => $"{Output.TrimEnd().Split('\n').Length} 行输出";
}

/// <summary>
/// delegate 派出去的一个子任务在父卡片里的一行——自己的状态和进度。
/// subagent_progress 按派发顺序（index）带上阶段、工具调用和字数，卡片拿来滚动。
/// </summary>
public sealed class SubtaskRow : Observable
{
    public SubtaskRow(string toolCallId, int index, string goal, string role)
    {
        ToolCallId = toolCallId;
        Index = index;
        Goal = goal;
        Role = role;
    }

    public string ToolCallId { get; }
    public int Index { get; }
    public string Goal { get; }
    public string Role { get; }
    /// <summary>每次状态或进度更新都增一。</summary>
    public int Seq { get; private set; }
    public string Status { get => _status; }
    /// <summary>
    /// Only waiting and running count as active, which also decides whether the stop button shows.
    /// </summary>
    public bool IsActive => _status is "waiting" or "running";
    public int Steps => _steps;
    string _status = "waiting", _now = "";
    int _steps;

    /// <summary>
    /// Any status not listed, including "failed", falls through to the default label.
    /// </summary>
    public static string StatusText(string status) => status switch
    {
        "waiting" => "排队中", "running" => "进行中", "done" => "完成", "stopped" => "已停止", _ => "没做完",
    };

    /// <summary>
    /// The current tool line takes the place of the status label while it is set. The step count is
    /// added only when above zero: running, no current tool and 3 steps gives "进行中 · 3 步".
    /// </summary>
    public string StateText => (_now.Length > 0 ? _now : StatusText(_status)) + (_steps > 0 ? $" · {_steps} 步" : "");
    public Visibility RingVisibility => _status == "running" ? Visibility.Visible : Visibility.Collapsed;
    public Visibility WaitVisibility => _status == "waiting" ? Visibility.Visible : Visibility.Collapsed;
    public Visibility DoneVisibility => _status == "done" ? Visibility.Visible : Visibility.Collapsed;
    public Visibility StoppedVisibility => _status == "stopped" ? Visibility.Visible : Visibility.Collapsed;
    public Visibility FailedVisibility => _status == "failed" ? Visibility.Visible : Visibility.Collapsed;
    public Visibility StopVisibility => IsActive ? Visibility.Visible : Visibility.Collapsed;

    public void Started() { Update("running", "", _steps); }
    /// <summary>
    /// Marks the row running and shows the tool label and summary; the step count is unchanged
    /// until ToolEnded.
    /// </summary>
    public void ToolStarted(string name, string summary) => Update("running", ToolLabels.For(name) + "  " + summary, _steps);
    /// <summary>
    /// Keeps the current status, clears the tool line and counts one more step.
    /// </summary>
    public void ToolEnded() => Update(_status, "", _steps + 1);
    public void End(string status) => Update(status, "", _steps);

    /// <summary>按子任务的报告落终态：停了、完成或失败；步数取大的那个。</summary>
    public void Report(System.Text.Json.JsonElement report)
    {
        // "stopped" takes priority over exit. Otherwise only exit "completed" counts as done, and
        // every other or missing exit becomes "failed".
        var stopped = report.TryGetProperty("stopped", out var s) && s.ValueKind == JsonValueKind.True;
        var exit = ServerMessage.Str(report, "exit");
        var tools = report.TryGetProperty("toolCalls", out var t) && t.ValueKind == JsonValueKind.Number ? t.GetInt32() : 0;
        // The larger step count wins, so progress that was already counted is not lost: 4 counted
        // steps and a report of 2 tool calls keeps 4.
        Update(stopped ? "stopped" : exit == "completed" ? "done" : "failed", "", Math.Max(_steps, tools));
    }

    void Update(string status, string now, int steps)
    {
        // All three fields are overwritten together, so each caller passes the values it wants to
        // keep, such as _steps.
        _status = status; _now = now; _steps = steps; Seq++;
        // The names are plain strings; renaming a property above also needs this list changed, or
        // its binding stops updating.
        foreach (var p in new[] { "Status", "IsActive", "Steps", "StateText", "RingVisibility", "WaitVisibility",
            "DoneVisibility", "StoppedVisibility", "FailedVisibility", "StopVisibility" }) Changed(p);
    }
}

/// <summary>会话里程碑——开新会话、继续旧的。夹在对话里当一条分割线，也让列表
/// 一打开就钉在这一刻。</summary>
public sealed class NoticeItem : ChatItem
{
    /// <summary>
    /// A notice is fixed once built; nothing here raises changes for it.
    /// </summary>
    public NoticeItem(string text, bool isError = false) { Text = text; IsError = isError; }
    public string Text { get; }
    public bool IsError { get; }
}

/// <summary>工具名换成人话：卡片收起来只剩一行，读得出做的是什么。</summary>
public static class ToolLabels
{
    static readonly Dictionary<string, string> Names = new()
    {
        ["bash"] = "命令", ["powershell"] = "命令", ["read"] = "读取", ["write"] = "写入",
        ["edit"] = "修改", ["grep"] = "搜索", ["find"] = "查找", ["glob"] = "查找",
        ["ls"] = "列目录", ["web_fetch"] = "网页", ["web_search"] = "搜索网页",
        ["todo_write"] = "任务清单", ["ask_user"] = "提问", ["mcp_call"] = "外部工具",
        ["pdf_read"] = "读 PDF", ["paper_search"] = "检索文献", ["paper_graph"] = "引用关系",
        ["cite"] = "生成引用", ["verify_references"] = "核验引用", ["latex_build"] = "编译",
        ["latex_check"] = "检查论文", ["zotero"] = "Zotero", ["experiment_run"] = "运行实验",
        ["experiment_status"] = "实验状态", ["experiment_stop"] = "停止实验",
        ["stats_test"] = "统计检验", ["stats_model"] = "统计模型", ["plot"] = "画图",
        ["notebook_read"] = "读 notebook", ["notebook_edit"] = "改 notebook",
        ["research_env"] = "检查环境", ["paper_translate"] = "翻译论文", ["pdf_translate"] = "翻译 PDF",
        ["delegate"] = "子任务", ["session_search"] = "搜索历史对话", ["skill_view"] = "读技能",
        ["tool_search"] = "找外部工具", ["team_add"] = "加成员", ["team_stop"] = "停成员", ["team_preset"] = "组队",
        ["team_merge"] = "合并成员的改动", ["task_create"] = "建任务", ["task_update"] = "改任务",
        ["task_list"] = "看任务板", ["send_message"] = "发消息", ["desktop"] = "操作桌面",
    };

    /// <summary>
    /// A name with no entry is shown as it is, so new tools still get a readable line without an
    /// entry here.
    /// </summary>
    public static string For(string name) => Names.TryGetValue(name, out var label) ? label : name;
}
