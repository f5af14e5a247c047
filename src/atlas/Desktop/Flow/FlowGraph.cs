using System.Text.Json;

namespace Atlas.Desktop.Flow;

/// <summary>
/// The program laid out as a flowchart: each person is a lane, each move is a node,
/// and nodes within a lane are linked — so what happened and in what order is
/// something you can read, not something you have to infer.
/// </summary>
public sealed partial class FlowGraph
{
    public const double NodeWidth = 228;
    public const double NodeHeight = 82;
    public const double ColumnWidth = 280;
    public const double RowHeight = 100;
    public const double LaneHeader = 210;
    public const double LanePadding = 26;

    public List<FlowLane> Lanes { get; } = new();
    public List<FlowNode> Nodes { get; } = new();
    public List<FlowEdge> Edges { get; } = new();
    public double Width { get; private set; }
    public double Height { get; private set; }

    private readonly Dictionary<string, FlowNode> _byId = new();

    public FlowNode? Node(string id) => _byId.GetValueOrDefault(id);

    // Reads the transcript the way a reader of it would: which person did
    // what, in what order, and who talked to whom.
    public static FlowGraph Build(FlowData data)
    {
        var graph = new FlowGraph();
        var hasBoard = data.Tasks.Count > 0;

        if (hasBoard) graph.Lanes.Add(new FlowLane("board", "任务板", $"{data.Tasks.Count} 个任务"));
        graph.Lanes.Add(new FlowLane("lead", "负责人", "这段对话") { Working = data.LeadWorking });
        foreach (var (member, _) in data.Members)
            graph.Lanes.Add(new FlowLane(member.Name, member.Name, member.Role)
            {
                Model = member.Model,
                Working = member.Working,
                Tokens = member.Tokens,
                Cost = member.Cost,
            });

        // The board, when present, takes lane 0, which shifts the lead lane to 1 and the members
        // after it.
        var lead = hasBoard ? 1 : 0;
        graph.AddLane(lead, data.LeadItems, isLead: true);
        for (var index = 0; index < data.Members.Count; index++)
            graph.AddLane(lead + 1 + index, data.Members[index].Item2, isLead: false);
        if (hasBoard) graph.AddTasks(data.Tasks);

        graph.LinkMessages();
        graph.Place();
        return graph;
    }

    private FlowNode Add(FlowNode node)
    {
        Nodes.Add(node);
        _byId[node.Id] = node;
        return node;
    }

    // Team coordination tools get a node of their own instead of joining a run of steps.
    private static readonly HashSet<string> CoordTools =
    [
        "send_message", "task_create", "task_update", "task_list",
        "team_add", "team_preset", "team_merge", "team_stop", "delegate",
    ];

    // Doing the work, as opposed to only looking things up.
    private static readonly HashSet<string> ChangingTools =
    [
        "write", "edit", "notebook_edit", "plot", "slides_export", "import_references", "cnki_import", "paper_translate", "pdf_translate",
    ];

    private static string Who(string name) => name switch { "lead" => "负责人", "user" => "你", "all" => "全体", "" => "负责人", _ => name };

    private static string Str(JsonElement item, string name) =>
        item.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() ?? "" : "";

    // A node holds a sentence of what happened, not the whole transcript inside a box.
    private static string FirstLine(string text, int most = 140)
    {
        var first = text.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0) ?? "";
        // Text longer than the limit is cut and ends with an ellipsis. With the default of 140, a
        // 200-character line shows 140 characters plus "…".
        return first.Length <= most ? first : first[..most] + "…";
    }

    private void AddLane(int lane, IReadOnlyList<JsonElement> items, bool isLead)
    {
        var name = Lanes[lane].Name;
        var n = 0;
        FlowNode? last = null;
        var run = new List<(string Tool, string Summary, bool IsError)>();

        void Next(FlowNode node)
        {
            if (last is not null) Edges.Add(new FlowEdge(last.Id, node.Id, FlowLink.Next));
            last = node;
        }

        foreach (var item in items)
        {
            var kind = Str(item, "kind");
            if (kind == "tool")
            {
                var tool = Str(item, "name");
                var summary = Str(item, "summary");
                var failed = item.TryGetProperty("isError", out var flag) && flag.ValueKind == JsonValueKind.True;
                // Ordinary tool calls are collected into a run and are not turned into nodes yet.
                // Any other item flushes the run first, so steps keep their place between
                // messages.
                if (!CoordTools.Contains(tool)) { run.Add((tool, summary, failed)); continue; }

                // Coordination tools become a node of their own, so
                // "who did what" can be read off the chart.
                FlushRun();
                var output = Str(item, "output");
                // A bare number as the summary is read as a task id and shown as a task label.
                if (int.TryParse(summary, out var taskId)) summary = $"任务 #{taskId}";
                // Ids are the lane name plus a counter that is shared by every node this lane
                // adds, so ids stay unique within a lane.
                var node = Add(new FlowNode($"{name}:{n++}", FlowKind.Coord, lane, ToolLabels.For(tool), FirstLine(summary.Length > 0 ? summary : output))
                {
                    Detail = string.Join("\n\n", new[] { summary, output }.Where(t => t.Length > 0)),
                    Tool = tool,
                    Tone = failed ? "error" : "",
                });
                Next(node);
                continue;
            }

            FlushRun();
            switch (kind)
            {
                case "user":
                {
                    var text = Str(item, "text");
                    var message = isLead
                        ? Add(new FlowNode($"{name}:{n++}", FlowKind.Request, lane, "你的请求", FirstLine(text)) { Detail = text, From = "user" })
                        : Add(new FlowNode($"{name}:{n++}", FlowKind.Message, lane, "收到任务", FirstLine(text)) { Detail = text, From = "lead" });
                    Next(message);
                    break;
                }
                case "team":
                {
                    // A notice from the runtime: work handed over, or a production ledger.
                    var tone = Str(item, "tone");
                    var from = Str(item, "from");
                    var to = Str(item, "to");
                    var text = Str(item, "text");
                    var title = tone switch
                    {
                        "notice" => "团队通知",
                        "cc" => "抄送：" + Who(from) + " → " + Who(to),
                        "report" => Who(from) + " 回报",
                        _ => Who(from) + " 的消息",
                    };
                    var message = Add(new FlowNode($"{name}:{n++}", FlowKind.Message, lane, title, FirstLine(text))
                    {
                        Detail = text,
                        From = tone == "notice" ? "" : from,
                        Meta = tone == "report" ? "回报" : "",
                    });
                    Next(message);
                    break;
                }
                case "assistant":
                {
                    var text = Str(item, "text");
                    var error = Str(item, "error");
                    if (error.Length > 0)
                        Next(Add(new FlowNode($"{name}:{n++}", FlowKind.Error, lane, "出错了", FirstLine(error)) { Detail = error, Tone = "error" }));
                    else if (text.Trim().Length > 0)
                        Next(Add(new FlowNode($"{name}:{n++}", FlowKind.Reply, lane, isLead ? "回答你" : "回复", FirstLine(text)) { Detail = text }));
                    break;
                }
            }
        }
        FlushRun();
        // The last node of a lane that is still working is marked busy, unless it already carries
        // a tone such as error.
        if (Lanes[lane].Working && last is not null) last.Tone = last.Tone.Length > 0 ? last.Tone : "busy";
        // A lane holding any output node needs a second row, because output nodes are placed in
        // row 1.
        if (Nodes.Any(node => node.Lane == lane && node.Row == 1)) Lanes[lane].Rows = 2;

        // A group of moves that belong together can be opened up to show each one.
        void FlushRun()
        {
            if (run.Count == 0) return;
            var failed = run.Count(step => step.IsError);
            var steps = Add(new FlowNode($"{name}:{n++}", FlowKind.Steps, lane, $"{run.Count} 步", string.Join(" · ", run.Take(3).Select(Step)))
            {
                Detail = string.Join("\n", run.Select(step => (step.IsError ? "✗ " : "✓ ") + Step(step))),
                Meta = failed > 0 ? $"{failed} 步出错" : "",
                Tone = failed > 0 ? "error" : "",
            });
            Next(steps);

            // Doing is what changes things; the files on disk are what people's
            // work is, so they get a node of their own rather than being nested
            // three clicks deep inside a group.
            var changed = run
                .Where(step => ChangingTools.Contains(step.Tool) && !step.IsError && step.Summary.Length > 0)
                .Select(step => step.Summary)
                .Distinct()
                .ToList();
            if (changed.Count > 0)
            {
                var output = Add(new FlowNode($"{name}:{n++}", FlowKind.Output, lane,
                    changed.Count == 1 ? "改了 1 个文件" : $"改了 {changed.Count} 个文件",
                    string.Join("\n", changed.Take(3).Select(Path.GetFileName)))
                { Detail = string.Join("\n", changed), Row = 1 });
                Edges.Add(new FlowEdge(steps.Id, output.Id, FlowLink.Output));
            }
            // Clearing the run here means that the next flush starts a fresh group and never
            // repeats these steps.
            run.Clear();
        }
    }

    // The task board as a lane of its own: the tasks in id order, each linked from its blockers
    // and from the task it reviews, and linked to the lane of the member who owns it.
    private void AddTasks(IReadOnlyList<TeamTask> tasks)
    {
        FlowNode? last = null;
        foreach (var task in tasks.OrderBy(task => task.Id))
        {
            var node = Add(new FlowNode($"task:{task.Id}", task.ReviewOf is null ? FlowKind.Task : FlowKind.Review, 0,
                $"#{task.Id} {task.Title}", FirstLine(task.Description.Length > 0 ? task.Description : task.Title))
            {
                Detail = task.Description,
                Meta = task.Owner.Length > 0 ? Who(task.Owner) : "没人认领",
                Tone = task.Status == "blocked" ? "error" : "",
            });
            if (last is not null) Edges.Add(new FlowEdge(last.Id, node.Id, FlowLink.Next));
            last = node;
        }
        foreach (var task in tasks)
        {
            var id = $"task:{task.Id}";
            foreach (var blocker in task.BlockedBy.Where(blocker => _byId.ContainsKey($"task:{blocker}")))
                Edges.Add(new FlowEdge($"task:{blocker}", id, FlowLink.Depends));
            if (task.ReviewOf is { } reviewed && _byId.ContainsKey($"task:{reviewed}"))
                Edges.Add(new FlowEdge($"task:{reviewed}", id, FlowLink.Review));
            var owner = Lanes.FindIndex(lane => lane.Name == task.Owner);
            if (owner > 0 && Nodes.FirstOrDefault(node => node.Lane == owner) is { } first)
                Edges.Add(new FlowEdge(id, first.Id, FlowLink.Assign));
        }
    }

    private static string Step((string Tool, string Summary, bool IsError) step)
        => step.Summary.Length > 0 ? ToolLabels.For(step.Tool) + " " + step.Summary : ToolLabels.For(step.Tool);

    // A message received in one lane and the reply it came from in the sender's lane
    // are the same communication, so they are joined; that is what makes
    // "who told whom" something you can follow.
    private void LinkMessages()
    {
        var used = new HashSet<string>();
        var consumed = new Dictionary<int, int>();
        foreach (var message in Nodes.Where(node => node.Kind == FlowKind.Message && node.From.Length > 0).ToList())
        {
            var sender = Lanes.FindIndex(lane => lane.Name == (message.From == "" ? "lead" : message.From));
            if (sender < 0 || sender == message.Lane) continue;
            var from = Nodes.Where(node => node.Lane == sender && node.Kind is FlowKind.Reply or FlowKind.Error).ToList();
            var skip = consumed.GetValueOrDefault(sender);
            var wanted = Normalize(message.Detail);
            // Within one sender's lane, matching is ordered. Only nodes after the last one
            // consumed are considered, and the first of those whose body matches wins. If none
            // match, the first unused one is taken, so the order of messages still pairs them up.
            var mine = from.Skip(skip).FirstOrDefault(node => !used.Contains(node.Id) && Same(Normalize(node.Detail), wanted))
                ?? from.Skip(skip).FirstOrDefault(node => !used.Contains(node.Id));
            if (mine is null) continue;
            // Only replies are marked used and advance the cursor. An error node can be linked to
            // several messages, since one failure may be reported to more than one lane.
            if (mine.Kind == FlowKind.Reply) used.Add(mine.Id);
            // Math.Max keeps the cursor from going backwards when a match is found before the
            // current position by the fallback.
            consumed[sender] = Math.Max(skip, from.IndexOf(mine) + (mine.Kind == FlowKind.Reply ? 1 : 0));
            Edges.Add(new FlowEdge(mine.Id, message.Id, FlowLink.Message));
        }
    }

    private static string Normalize(string text) =>
        string.Join(" ", text.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries));

    // The recorded message is the SendMessage argument and the outbox record is what
    // the runtime reports delivering, so they share no id; the part they have in
    // common is the body, and an early fragment of it is enough to know.
    private static bool Same(string a, string b)
    {
        // An empty body never matches. Otherwise every text would contain it.
        if (a.Length == 0 || b.Length == 0) return false;
        // Only the first 40 characters of the shorter text are compared. For example, with bodies
        // of 300 and 25 characters, the whole 25-character body must appear inside the longer one.
        var cut = Math.Min(40, Math.Min(a.Length, b.Length));
        return a.Contains(b[..cut], StringComparison.Ordinal) || b.Contains(a[..cut], StringComparison.Ordinal);
    }

    // A conversation advances one step at a time, so a node's place is the longest
    // chain of links leading to it.
    private void Place()
    {
        var inputs = Edges.Where(edge => edge.Kind != FlowLink.Output)
            .GroupBy(edge => edge.To)
            .ToDictionary(g => g.Key, g => g.Select(e => e.From).ToList());
        // ToDictionary throws on a duplicate key. This holds because Next gives each node at most
        // one incoming link within its lane.
        var next = Edges.Where(edge => edge.Kind == FlowLink.Next).ToDictionary(edge => edge.To, edge => edge.From);
        var output = Edges.Where(edge => edge.Kind == FlowLink.Output).ToDictionary(edge => edge.To, edge => edge.From);

        foreach (var node in Nodes) node.Rank = 0;
        // Ranks are relaxed until nothing moves. The pass limit and the cap of 4000 stop a cycle
        // of links from looping forever or pushing nodes off to an unbounded width.
        for (var pass = 0; pass < Nodes.Count + 2; pass++)
        {
            var moved = false;
            foreach (var node in Nodes)
            {
                var rank = node.Rank;
                // An output node shares its writer's rank without the +1, so it sits directly
                // below that writer in row 1 instead of one column later.
                if (output.TryGetValue(node.Id, out var writer)) rank = Math.Max(rank, _byId[writer].Rank);
                if (next.TryGetValue(node.Id, out var previous)) rank = Math.Max(rank, _byId[previous].Rank + 1);
                if (inputs.TryGetValue(node.Id, out var sources))
                    foreach (var source in sources)
                        if (!output.ContainsKey(node.Id)) rank = Math.Max(rank, _byId[source].Rank + 1);
                if (rank != node.Rank) { node.Rank = Math.Min(rank, 4000); moved = true; }
            }
            if (!moved) break;
        }

        if (Lanes.Count > 0 && Lanes[0].Name == "board")
        {
            var rows = 1;
            // Board nodes that land in the same column are stacked into rows. The lane grows to
            // the tallest stack.
            foreach (var box in Nodes.Where(n => n.Lane == 0).GroupBy(n => n.Rank))
            {
                var index = 0;
                foreach (var node in box) node.Row = index++;
                rows = Math.Max(rows, index);
            }
            Lanes[0].Rows = rows;
        }

        var top = 0d;
        foreach (var lane in Lanes)
        {
            lane.Top = top;
            // A one-row lane is 100 + 52 − 18 = 134 tall. With the 14 gap after it, the next lane
            // starts 148 lower.
            lane.Height = lane.Rows * RowHeight + 52 - 18;
            top += lane.Height + 14;
        }
        foreach (var node in Nodes)
        {
            // The first column starts 234 to the right, which leaves room for the lane header. For
            // example, rank 2 is at 234 + 2 × 280 = 794.
            node.X = 234 + node.Rank * ColumnWidth;
            node.Y = Lanes[node.Lane].Top + LanePadding + node.Row * RowHeight;
        }

        // An empty graph still gets a width of 410 + 80 = 490. The height is never less than 220.
        Width = (Nodes.Count == 0 ? 410 : Nodes.Max(node => node.X) + NodeWidth) + 80;
        Height = Math.Max(top, 200) + 20;
    }
}
