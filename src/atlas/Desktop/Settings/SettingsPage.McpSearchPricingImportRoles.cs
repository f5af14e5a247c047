/*
 * Builds several settings sections as UI elements appended to a caller-supplied list: MCP servers,
 * web search, model pricing, conversation import, shortcuts and subtask roles. Each async builder
 * first sends a typed request object through _local.Invoke and reads the JSON reply with the Ui
 * helpers. It then wires buttons and input events that send further requests and report results or
 * exception messages in a status line, instead of letting errors escape. Successful deletions call
 * Reload so the page is rebuilt from fresh data. Static tables at the end hold labels and texts,
 * including the price fields and built-in role descriptions read by the builders here.
 */
using Atlas.Protocol;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Shapes;
using System.Text.Json;

namespace Atlas.Desktop.Settings;

public sealed partial class SettingsPage : Grid
{
    /// <summary>
    /// Renders one card per entry in "servers", showing the name, a chip when the nested server is
    /// disabled, its endpoint description and a test button. A remove button is added only when the
    /// entry is marked editable. When the list is empty, a single muted line stands in for the
    /// cards.
    /// </summary>
    async Task Mcp(List<UIElement> parts)
    {
        var data = await _local.Invoke(new { type = "mcp" });
        parts.Add(_ui.Title("外部工具（MCP）"));
        parts.Add(_ui.Muted("MCP 服务给 Atlas 增加外部工具（数据库、浏览器、公司内部系统等）。Atlas 需要时会自己查找并调用，调用前照常征求你的同意。"));
        // Materialized once so the empty check and the loop walk the same sequence.
        var items = Ui.Items(data, "servers").ToList();
        if (items.Count == 0) parts.Add(_ui.Muted("还没有添加。"));
        foreach (var server in items)
        {
            var name = Ui.Str(server, "name");
            // Each entry must carry a nested "server" object; GetProperty throws when it is
            // absent, which aborts building the whole section.
            var body = server.GetProperty("server");
            var column = new StackPanel { Spacing = 4 };
            var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            head.Children.Add(new TextBlock { Text = name, FontSize = 14, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
            if (Ui.Bool(body, "disabled")) head.Children.Add(_ui.Chip("已停用"));
            column.Children.Add(head);
            column.Children.Add(_ui.Mono(Describe(body)));
            var status = _ui.Status();
            column.Children.Add(status);
            var test = _ui.Button("测试", "OutlineButton");
            test.Click += async (_, _) =>
            {
                try
                {
                    // The request identifies the server only by the name captured for this card.
                    // An empty tools list still counts as a successful connection and is reported
                    // as success.
                    var result = await _local.Invoke(new { type = "test_mcp", name });
                    var tools = Ui.Strings(result, "tools");
                    _ui.Say(status, tools.Count == 0 ? "能连上，但服务器没有提供工具。" : $"可用工具：{string.Join("、", tools)}", true);
                }
                catch (Exception error) { _ui.Say(status, error.Message, false); }
            };
            var actions = _ui.Row(test);
            if (Ui.Bool(server, "editable"))
            {
                var remove = _ui.Button("删除", "OutlineButton", async (_, _) =>
                {
                    // Cancelling the dialog returns before any request is sent. On success Reload
                    // rebuilds the page so the card disappears; on failure the card stays and
                    // shows the message.
                    if (!await _ui.Confirm("删除这个 MCP 服务？", $"Atlas 以后不再连接 {name}。")) return;
                    try { await _local.Invoke(new { type = "remove_mcp", name }); Reload(); } catch (Exception error) { _ui.Say(status, error.Message, false); }
                });
                remove.Foreground = _ui.B("AtlasDanger");
                actions.Children.Add(remove);
            }
            parts.Add(_ui.Card(Spread(column, actions), 16));
        }
        parts.Add(_ui.Row(_ui.Primary("添加 MCP 服务", async (_, _) => await AddMcp())));
    }

    /// <summary>
    /// A non-empty url wins. Otherwise the command is followed by its args, separated by spaces:
    /// command "node" with args ["a.js","--x"] gives "node a.js --x".
    /// </summary>
    static string Describe(JsonElement server)
    {
        var url = Ui.Str(server, "url");
        if (url.Length > 0) return url;
        return string.Join(' ', new[] { Ui.Str(server, "command") }.Concat(Ui.Strings(server, "args")));
    }

    /// <summary>
    /// The empty id stands for automatic choice. The local chosen is mutable and shared by the
    /// Option, Paint, DrawKeyBox and KeyName helpers and by the save handler, so a click changes
    /// what save sends.
    /// </summary>
    async Task Search(List<UIElement> parts)
    {
        var data = await _local.Invoke(new { type = "search" });
        parts.Add(_ui.Title("联网搜索"));
        parts.Add(_ui.Muted("联网搜索让 Atlas 能查最新的资料。选一个搜索服务并填上它的 key；key 只保存在这台电脑上。"));
        var backends = Ui.Items(data, "backends").ToList();
        var chosen = Ui.Str(data, "backend");
        // Only backends that need a key (non-empty env) and report configured count as ready; a
        // keyless backend never becomes the automatic pick, even when configured.
        var ready = backends.Where(b => Ui.Bool(b, "configured") && Ui.Str(b, "env").Length > 0).Select(b => Ui.Str(b, "label")).FirstOrDefault();
        var keyHost = new StackPanel();
        // Swapped by DrawKeyBox so that save reads whichever key box is currently shown, or ""
        // when none is shown.
        Func<string> typedKey = () => "";
        // Filled by Option, one tuple per row, so Paint can restyle every dot and title when the
        // choice changes.
        var marks = new List<(string Id, Ellipse Dot, TextBlock Label)>();
        var choice = new StackPanel { Spacing = 6 };
        choice.Children.Add(Option("", "自动", ready is null ? "用第一个填了 key 的服务；都没填时不能搜索" : $"现在用 {ready}"));
        foreach (var backend in backends)
        {
            var needs = Ui.Str(backend, "env").Length > 0;
            choice.Children.Add(Option(Ui.Str(backend, "id"), Ui.Str(backend, "label"), needs is false ? "无需 key" : Ui.Bool(backend, "configured") ? "✓ 已填 key" : "需要 key"));
        }
        parts.Add(_ui.Heading("搜索服务"));
        parts.Add(_ui.Card(choice));
        // Draws the key box for the backend the reply marked as chosen, before any click has
        // happened.
        DrawKeyBox();
        parts.Add(keyHost);
        var status = _ui.Status();
        var save = _ui.Primary("保存", async (_, _) =>
        {
            try
            {
                var env = KeyName();
                var key = typedKey().Trim();
                // Automatic is sent as a null backend. The keys map is built only when the current
                // choice has an env name and the trimmed typed key is non-empty: env "K" with
                // typed " abc " sends {K: "abc"}, and a blank box sends null instead.
                await _local.Invoke(new { type = "set_search", backend = chosen == "" ? null : chosen, keys = env is not null && key.Length > 0 ? new Dictionary<string, string> { [env] = key } : null });
                _ui.Say(status, "已保存。", true);
            }
            catch (Exception error) { _ui.Say(status, error.Message, false); }
        });
        parts.Add(_ui.Row(save));
        parts.Add(status);

        // The initial highlight comes from chosen at creation time. Pressing the row updates
        // chosen, repaints all rows and rebuilds the key box in that order, so the box matches the
        // new selection.
        UIElement Option(string id, string label, string detail)
        {
            var frame = new Border { Padding = new Thickness(10, 7, 10, 7), CornerRadius = new CornerRadius(6) };
            var inner = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            var dot = new Ellipse { Width = 8, Height = 8 };
            dot.Fill = _ui.B(chosen == id ? "AtlasAccent" : "AtlasBorder");
            inner.Children.Add(dot);
            var title = new TextBlock { Text = label, FontSize = 13, FontWeight = chosen == id ? Microsoft.UI.Text.FontWeights.SemiBold : Microsoft.UI.Text.FontWeights.Normal, VerticalAlignment = VerticalAlignment.Center };
            inner.Children.Add(title);
            inner.Children.Add(new TextBlock { Text = detail, FontSize = 12, Foreground = _ui.B("AtlasMuted"), VerticalAlignment = VerticalAlignment.Center });
            marks.Add((id, dot, title));
            frame.Child = inner;
            frame.PointerPressed += (_, _) => { chosen = id; Paint(); DrawKeyBox(); };
            return frame;
        }

        void Paint()
        {
            foreach (var (id, dot, title) in marks)
            {
                dot.Fill = _ui.B(chosen == id ? "AtlasAccent" : "AtlasBorder");
                title.FontWeight = chosen == id ? Microsoft.UI.Text.FontWeights.SemiBold : Microsoft.UI.Text.FontWeights.Normal;
            }
        }

        // Clears the host and resets typedKey before the early return, so a backend without an env
        // name leaves no stale box and save reads "". The env name serves as both the field label
        // and the placeholder.
        void DrawKeyBox()
        {
            keyHost.Children.Clear();
            typedKey = () => "";
            var entry = KeyName();
            if (entry is null) return;
            var field = _ui.Text("", entry);
            keyHost.Children.Add(_ui.Field(entry, field));
            typedKey = () => field.Text;
        }

        // In automatic mode this picks the same backend as ready, so no key box appears until some
        // backend is configured. FirstOrDefault on JsonElement yields default(JsonElement), whose
        // ValueKind is Undefined, which marks "not found".
        string? KeyName()
        {
            var backend = chosen == ""
                ? backends.FirstOrDefault(b => Ui.Bool(b, "configured") && Ui.Str(b, "env").Length > 0)
                : backends.FirstOrDefault(b => Ui.Str(b, "id") == chosen);
            if (backend.ValueKind == JsonValueKind.Undefined) return null;
            var env = Ui.Str(backend, "env");
            return env.Length > 0 ? env : null;
        }
    }

    /// <summary>
    /// The filter is a case-insensitive substring match on "ref". Fill rebuilds every row from the
    /// models fetched when the section was built.
    /// </summary>
    async Task Pricing(List<UIElement> parts)
    {
        var data = await _local.Invoke(new { type = "pricing" });
        parts.Add(_ui.Title("模型定价"));
        parts.Add(_ui.Muted("单位是美元 / 百万 tokens，用过的模型排在前面。改完离开输入框就保存，用量页里过去的费用也会按新价格重算。全部留空表示不定价。"));
        var models = Ui.Items(data, "models").ToList();
        var filter = _ui.Text("", "筛选模型");
        var rows = new StackPanel { Spacing = 8 };
        // Subscribed before the first Fill; with empty filter text, every model is shown in reply
        // order.
        filter.TextChanged += (_, _) => Fill();
        Fill();
        parts.Add(filter);
        parts.Add(rows);

        void Fill()
        {
            rows.Children.Clear();
            var text = filter.Text.Trim();
            var shown = models.Where(m => text.Length == 0 || Ui.Str(m, "ref").Contains(text, StringComparison.OrdinalIgnoreCase));
            foreach (var model in shown) rows.Children.Add(PriceRow(model));
        }
    }

    /// <summary>
    /// Builds one column per PriceFields entry and shows a stored "0" as an empty box with a "0"
    /// placeholder. saved is a snapshot of all box texts joined by "|". Leaving any box compares
    /// against it, so tabbing through unchanged boxes sends nothing.
    /// </summary>
    Border PriceRow(JsonElement model)
    {
        var reference = Ui.Str(model, "ref");
        var cost = model.GetProperty("cost");
        var status = _ui.Status();
        var boxes = new List<(string Key, TextBox Box)>();
        var grid = new Grid { ColumnSpacing = 10 };
        foreach (var (key, label) in PriceFields)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var value = Ui.Raw(cost, key);
            var box = _ui.Text(value == "0" ? "" : value, "0");
            boxes.Add((key, box));
            var cell = _ui.Field(label, box);
            // The column is the pair's position in PriceFields, which matches the loop order
            // because the pairs are distinct.
            Grid.SetColumn(cell, Array.IndexOf(PriceFields, (key, label)));
            grid.Children.Add(cell);
        }
        var saved = string.Join("|", boxes.Select(b => b.Box.Text));
        foreach (var (key, box) in boxes)
        {
            box.LostFocus += async (_, _) =>
            {
                // Example: boxes "3", "15", "", "" give now "3|15||" and costs {input: 3, output:
                // 15}; blank boxes are left out, and all blank sends cost null. One non-numeric
                // box aborts the whole save before any request.
                var now = string.Join("|", boxes.Select(i => i.Box.Text));
                if (now == saved) return;
                var costs = new Dictionary<string, double>();
                foreach (var (itemKey, input) in boxes)
                {
                    if (input.Text.Trim().Length == 0) continue;
                    // Invariant culture makes the decimal separator '.' regardless of system
                    // locale.
                    if (!double.TryParse(input.Text.Trim(), System.Globalization.CultureInfo.InvariantCulture, out var number)) { _ui.Say(status, "价格要填数字。", false); return; }
                    costs[itemKey] = number;
                }
                try
                {
                    await _local.Invoke(new { type = "save_pricing", model = reference, cost = costs.Count > 0 ? costs : null });
                    // The snapshot advances only after a successful request, so a failed save is
                    // retried on the next blur even if nothing else changed.
                    saved = now;
                    _ui.Say(status, "已保存。", true);
                }
                catch (Exception error) { _ui.Say(status, error.Message, false); }
            };
        }
        // The raw token value is compared to "0" to choose the never-used chip text; otherwise it
        // is shown as is.
        var used = Ui.Raw(model, "tokens");
        var column = new StackPanel { Spacing = 8 };
        column.Children.Add(Spread(_ui.Mono(reference), _ui.Chip(used == "0" ? "还没用过" : $"已用 {used} tokens")));
        column.Children.Add(grid);
        column.Children.Add(status);
        return _ui.Card(column, 12);
    }

    /// <summary>
    /// Lists each source with its found and imported counts and its root path. found is OR-ed
    /// across sources, so sync is enabled when at least one source reports a count other than "0".
    /// </summary>
    async Task Import(List<UIElement> parts)
    {
        var data = await _local.Invoke(new { type = "import_status" });
        parts.Add(_ui.Title("导入对话"));
        parts.Add(_ui.Muted("把 Claude Code 和 Codex 里的对话导入 Atlas，可以在侧栏查看、全文搜索，也可以接着聊。Atlas 只读取它们的记录，不会改动。"));
        var found = false;
        foreach (var source in Ui.Items(data, "sources"))
        {
            var label = Ui.Str(source, "label");
            var count = Ui.Raw(source, "found");
            found |= count != "0";
            parts.Add(_ui.Heading(label));
            parts.Add(_ui.Muted(count == "0" ? $"这台电脑上没有找到 {label} 的对话。" : $"找到 {count} 个对话，已导入 {Ui.Raw(source, "imported")} 个。"));
            parts.Add(_ui.Mono(Ui.Str(source, "root")));
        }
        var status = _ui.Status();
        var sync = _ui.Primary("立即同步", async (_, _) =>
        {
            try { var result = await _local.Invoke(new { type = "import_sync" }); _ui.Say(status, $"已导入 {Ui.Str(result, "imported")} 个对话，更新 {Ui.Str(result, "updated")} 个，跳过 {Ui.Str(result, "skipped")} 个。", true); }
            catch (Exception error) { _ui.Say(status, error.Message, false); }
        });
        // Computed once while building; the button state only changes when the page is rebuilt.
        sync.IsEnabled = found;
        parts.Add(_ui.Row(sync));
        parts.Add(status);
        parts.Add(_ui.Heading("说明"));
        parts.Add(_ui.Muted("再次同步只更新有变化的对话。在 Atlas 里继续过的不再更新，删除过的不会再导入回来。", 12.5));
        parts.Add(_ui.Muted("思考过程、图片和子任务的内部记录不导入。", 12.5));
        parts.Add(_ui.Muted("接着聊时，对话内容会发给你选的模型服务商；如果对话里有密钥，不要继续。", 12.5));
    }

    /// <summary>
    /// Synchronous, but returns a completed Task to share the async builders' signature. A SendKey
    /// of "ctrl" makes Ctrl+Enter send and Enter insert a newline. Any other value makes Enter send
    /// and Shift+Enter insert a newline.
    /// </summary>
    Task Shortcuts(List<UIElement> parts)
    {
        var ctrl = Prefs.Current.SendKey == "ctrl";
        var keys = new[]
        {
            (ctrl ? "Ctrl + Enter" : "Enter", "发送消息；工作中发送表示插话"),
            (ctrl ? "Enter" : "Shift + Enter", "换行"),
            ("Esc", "停止当前任务"),
            ("Ctrl + V", "粘贴截图或文件，作为附件"),
        };
        var commands = new[]
        {
            ("/new", "在这个文件夹里开始新对话"),
            ("/compact", "把较早的内容压缩成摘要，腾出上下文"),
            ("/learn", "立即复盘这次对话，记下经验"),
            ("/plan", "进入或退出“只做计划”模式"),
        };
        parts.Add(_ui.Title("快捷键"));
        parts.Add(_ui.Heading("按键"));
        parts.Add(_ui.Rows(keys.Select(k => _ui.Setting(k.Item2, null, _ui.Keys(k.Item1))).ToArray()));
        parts.Add(_ui.Heading("斜杠命令"));
        parts.Add(_ui.Muted("在输入框里输入 / 会列出所有可用命令，包括扩展添加的。"));
        parts.Add(_ui.Rows(commands.Select(c => _ui.Setting(c.Item2, null, _ui.Mono(c.Item1))).ToArray()));
        return Task.CompletedTask;
    }

    /// <summary>
    /// The reply's tool list is passed to EditRole both for editing an existing role and for adding
    /// a new one (role null).
    /// </summary>
    async Task Roles(List<UIElement> parts)
    {
        var data = await _local.Invoke(new { type = "agents" });
        var tools = Ui.Strings(data, "tools");
        parts.Add(_ui.Heading("子任务角色"));
        parts.Add(_ui.Muted("Atlas 分派子任务时按角色给它们不同的工具和说明。可以添加自己的角色，比如只读的“审查员”。改动对之后新开的对话生效。"));
        foreach (var role in Ui.Items(data, "roles"))
        {
            var name = Ui.Str(role, "name");
            var builtin = Ui.Bool(role, "builtin");
            var overridden = Ui.Bool(role, "replaced");
            var text = new StackPanel { Spacing = 3 };
            var title = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            title.Children.Add(new TextBlock { Text = name, FontSize = 14, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
            if (builtin) title.Children.Add(_ui.Chip(overridden ? "已改写" : "内置"));
            text.Children.Add(title);
            // Built-in roles that are not replaced use the local text when their name has an
            // entry. Every other role uses the server's description.
            var description = builtin && overridden is false && BuiltinRoleText.TryGetValue(name, out var standard) ? standard : Ui.Str(role, "description");
            text.Children.Add(_ui.Muted(description, 12.5));
            var used = Ui.Strings(role, "tools");
            var model = Ui.Str(role, "model");
            // Example: tools ["read","grep"] are joined with their ToolLabels after "只用："; an
            // empty list means all tools. A non-empty model is appended after " · ".
            text.Children.Add(_ui.Muted((used.Count > 0 ? $"只用：{string.Join("、", used.Select(ToolLabels.For))}" : "可用全部工具") + (model.Length > 0 ? $" · 模型 {model}" : ""), 12));
            var status = _ui.Status();
            text.Children.Add(status);
            var actions = _ui.Row(_ui.Button("编辑", "OutlineButton", async (_, _) => await EditRole(role, tools)));
            // The button appears only for roles backed by a path. For built-in roles it is
            // labelled as a restore, but it sends the same remove_agent request.
            if (Ui.Str(role, "path").Length > 0)
            {
                var remove = _ui.Button(builtin ? "恢复内置" : "删除", "OutlineButton", async (_, _) =>
                {
                    if (!await _ui.Confirm(builtin ? "恢复内置角色？" : "删除这个角色？", builtin ? $"删除你改写的 {name}，用回 Atlas 自带的。" : $"Atlas 以后不再用 {name} 分派子任务。", builtin ? "恢复" : "删除")) return;
                    try { await _local.Invoke(new { type = "remove_agent", name }); Reload(); } catch (Exception error) { _ui.Say(status, error.Message, false); }
                });
                remove.Foreground = _ui.B("AtlasDanger");
                actions.Children.Add(remove);
            }
            parts.Add(_ui.Card(Spread(text, actions), 16));
        }
        parts.Add(_ui.Row(_ui.Primary("添加角色", async (_, _) => await EditRole(null, tools))));
    }

    /// <summary>
    /// Each tab is a section id, a visible label and a glyph string; array order is the enumeration
    /// order.
    /// </summary>
    static readonly (string Id, string Label, string Glyph)[] Tabs =
    {
        ("general", "通用", "\uE771"),
        ("agent", "智能体", "\uE99A"),
        ("team", "团队", "\uE716"),
        ("models", "模型", "\uE950"),
        ("pricing", "模型定价", "\uE8C7"),
        ("permissions", "权限", "\uE72E"),
        ("memory", "记忆", "\uE8F1"),
        ("skills", "技能", "\uE945"),
        ("mcp", "外部工具（MCP）", "\uEA86"),
        ("search", "联网搜索", "\uE774"),
        ("import", "导入对话", "\uE896"),
        ("research", "科研", "\uE82D"),
        ("shortcuts", "快捷键", "\uE765"),
        ("about", "关于", "\uE946"),
    };

    /// <summary>
    /// Hint text for input boxes, keyed by setting names.
    /// </summary>
    static readonly Dictionary<string, string> ResearchPlaceholders = new()
    {
        ["SEMANTIC_SCHOLAR_API_KEY"] = "粘贴申请到的 API key",
        ["OPENALEX_EMAIL"] = "例如 you@university.edu.cn",
        ["ZOTERO_API_KEY"] = "粘贴 Zotero 网页上生成的 key",
        ["ZOTERO_USER_ID"] = "一串数字，例如 1234567",
        ["SERVERCHAN_SENDKEY"] = "以 SCT 或 sctp 开头的 SendKey",
        ["PUSHPLUS_TOKEN"] = "粘贴 PushPlus 的 token",
        ["WECOM_WEBHOOK"] = "粘贴群机器人的 Webhook 地址",
        ["SMTP_HOST"] = "例如 smtp.qq.com 或 smtp.163.com",
        ["SMTP_PORT"] = "465（SSL）或 587",
        ["SMTP_USER"] = "例如 123456@qq.com",
        ["SMTP_PASSWORD"] = "邮箱设置里生成的授权码",
        ["SMTP_TO"] = "收日报和通知的邮箱",
    };

    /// <summary>
    /// Memory type keys paired with their display labels.
    /// </summary>
    static readonly (string Key, string Label)[] MemoryTypes =
    {
        ("user", "关于你"),
        ("feedback", "你的要求"),
        ("project", "项目情况"),
        ("reference", "参考资料"),
    };

    /// <summary>
    /// Description text keyed by team preset id.
    /// </summary>
    static readonly Dictionary<string, string> PresetText = new()
    {
        ["coding"] = "实现者在自己的仓库副本里改代码，审查者检查后打回，直到没问题；最后由你确认合并。",
        ["research"] = "文献员查找并核对文献，实验员跑实验和统计，写作者起草正文。",
        ["survey"] = "三个只读的调查员同时查不同的问题，负责人汇总结论。",
    };

    /// <summary>
    /// The keys are the property names PriceRow reads from the cost object and sends back in
    /// save_pricing; the array order sets the grid's column order.
    /// </summary>
    static readonly (string Key, string Label)[] PriceFields =
    {
        ("input", "输入"),
        ("output", "输出"),
        ("cacheRead", "缓存读取"),
        ("cacheWrite", "缓存写入"),
    };

    /// <summary>
    /// Read only for built-in roles that are not replaced; names without an entry fall back to the
    /// server description.
    /// </summary>
    static readonly Dictionary<string, string> BuiltinRoleText = new()
    {
        ["general"] = "什么都能做（除了问你问题、写记忆和再分派）",
        ["explore"] = "只读：查文件、搜代码和网页，不改任何东西",
    };

    /// <summary>
    /// Splitting on both '\n' and '\r' turns "a\r\nb" into "a", "", "b". Trimming and dropping
    /// empties then leaves ["a", "b"].
    /// </summary>
    internal static string[] Lines(TextBox box) => box.Text.Split(['\n', '\r']).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();

    /// <summary>
    /// Returns 0 when e is not an object, when the property is missing or when it is not a JSON
    /// number. GetInt64 throws for a number with a fraction or outside the long range.
    /// </summary>
    internal static long Number(JsonElement e, string name) =>
        e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.Number ? value.GetInt64() : 0;

    /// <summary>
    /// Splits, trims and drops blank lines exactly as Lines does.
    /// </summary>
    internal static string[] ListLines(TextBox box) => box.Text.Split(['\n', '\r']).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
}
