/*
 * Projects team_state JSON from the server into desktop view models: members with optional working
 * copies, tasks, presets, messages and a budget. TeamState holds the current lists plus
 * per-identity message counters. Its static factories each convert one JsonElement and touch no
 * instance state, while UseBudget and Bump change the instance. Pending pairs an RPC request
 * awaiting approval with the session it must be answered on.
 */
using System.Text.Json;
using Atlas.Protocol;

namespace Atlas.Desktop;

/// 团队成员,以及 team_state 投影成的视图模型。
public sealed record MemberCopy(string Path, string Branch, (string Path, string Status)[] Pending);

/// <summary>
/// BlockedBy holds the ids of other tasks. ReviewOf stays null unless the JSON carries a numeric
/// reviewOf.
/// </summary>
public sealed record TeamTask(
    int Id, string Title, string Description, string Owner, string Status,
    int[] BlockedBy, string Note, string Reviewer, int Rounds, int? ReviewOf, string Verdict);

/// <summary>
/// Members is not a list but one display string, built by Preset.
/// </summary>
public sealed record TeamPreset(string Name, string Label, string Description, string Members);

public sealed record TeamMessage(int Id, string From, string To, string Text, string Kind);

/// <summary>
/// Mutable aggregate read by the UI; Members, Tasks and Presets can be swapped wholesale, while
/// Messages and Seq are only changed in place.
/// </summary>
public sealed class TeamState
{
    public List<TeamMember> Members { get; set; } = new();
    public List<TeamTask> Tasks { get; set; } = new();
    public List<TeamMessage> Messages { get; } = new();
    public List<TeamPreset> Presets { get; set; } = new();
    /// <summary>
    /// A name with no entry counts as zero, so Bump's first call for it stores 1.
    /// </summary>
    public Dictionary<string, int> Seq { get; } = new();
    /// <summary>
    /// Halted is true only when the JSON field is literally true.
    /// </summary>
    public (long Spent, long Limit, int Minutes, int MinuteLimit, bool Halted) Budget { get; set; }

    public bool AnyWorking => Members.Any(member => member.Working);

    /// <summary>
    /// usage and its input, output, tokens and cost fields are required, since GetProperty throws
    /// when they are absent. Working is true only when status is exactly "working".
    /// </summary>
    public static TeamMember Member(JsonElement m)
    {
        var usage = m.GetProperty("usage");
        return new TeamMember(
            ServerMessage.Str(m, "name"),
            ServerMessage.Str(m, "role"),
            ServerMessage.Str(m, "model"),
            ServerMessage.Str(m, "status") == "working",
            ServerMessage.Str(m, "doing"),
            usage.GetProperty("input").GetInt64(),
            usage.GetProperty("output").GetInt64(),
            usage.GetProperty("tokens").GetInt64(),
            usage.GetProperty("cost").GetDouble(),
            m.TryGetProperty("worktree", out var wt) && wt.ValueKind == JsonValueKind.Object
                ? new MemberCopy(
                    ServerMessage.Str(wt, "path"),
                    ServerMessage.Str(wt, "branch"),
                    wt.TryGetProperty("pending", out var pending) && pending.ValueKind == JsonValueKind.Array
                        ? pending.EnumerateArray()
                            .Select(f => (ServerMessage.Str(f, "path"), ServerMessage.Str(f, "status")))
                            .ToArray()
                        : Array.Empty<(string, string)>())
                : null);
    }

    /// <summary>
    /// Joins member names with "、" and tags a member whose worktree is JSON true. For example,
    /// [{name:"a",worktree:true},{name:"b"}] becomes "a（独立副本）、b"; with no members array the result
    /// is "".
    /// </summary>
    public static TeamPreset Preset(JsonElement p)
    {
        return new TeamPreset(
            ServerMessage.Str(p, "name"),
            ServerMessage.Str(p, "label"),
            ServerMessage.Str(p, "description"),
            p.TryGetProperty("members", out var ms) && ms.ValueKind == JsonValueKind.Array
                ? string.Join("、", ms.EnumerateArray().Select(x =>
                        ServerMessage.Str(x, "name") +
                        (x.TryGetProperty("worktree", out var wt) && wt.ValueKind == JsonValueKind.True
                            ? "（独立副本）"
                            : "")))
                : "");
    }

    /// <summary>
    /// Only id is required here. Optional arrays and numbers fall back to empty, 0 or null when
    /// absent or of the wrong kind.
    /// </summary>
    public static TeamTask Task(JsonElement t)
    {
        var id = t.GetProperty("id").GetInt32();
        var title = ServerMessage.Str(t, "title");
        var description = ServerMessage.Str(t, "description");
        var owner = ServerMessage.Str(t, "owner");
        var status = ServerMessage.Str(t, "status");
        // Every blockedBy element must be a number, because GetInt32 throws on anything else.
        var blockedBy = t.TryGetProperty("blockedBy", out var bb) && bb.ValueKind == JsonValueKind.Array
            ? bb.EnumerateArray().Select(id => id.GetInt32()).ToArray()
            : Array.Empty<int>();
        var note = ServerMessage.Str(t, "note");
        var reviewer = ServerMessage.Str(t, "reviewer");
        var rounds = t.TryGetProperty("rounds", out var rd) && rd.ValueKind == JsonValueKind.Number
            ? rd.GetInt32()
            : 0;
        var reviewOf = t.TryGetProperty("reviewOf", out var ro) && ro.ValueKind == JsonValueKind.Number
            ? ro.GetInt32()
            : (int?)null;
        var verdict = ServerMessage.Str(t, "verdict");
        return new TeamTask(id, title, description, owner, status, blockedBy, note, reviewer,
            rounds, reviewOf, verdict);
    }

    public static TeamMessage Message(JsonElement m) =>
        new TeamMessage(
            m.GetProperty("id").GetInt32(),
            ServerMessage.Str(m, "from"),
            ServerMessage.Str(m, "to"),
            ServerMessage.Str(m, "text"),
            ServerMessage.Str(m, "kind"));

    /// <summary>
    /// All four numeric fields are required, and the whole tuple is replaced at once, so a throw
    /// leaves the old budget intact.
    /// </summary>
    public void UseBudget(JsonElement b) =>
        Budget = (b.GetProperty("tokens").GetInt64(), b.GetProperty("tokenLimit").GetInt64(),
            b.GetProperty("minutes").GetInt32(), b.GetProperty("minuteLimit").GetInt32(),
            b.TryGetProperty("halted", out var hd) && hd.ValueKind == JsonValueKind.True);

    /// 给某个身份的下一条消息编号加一。
    public void Bump(string name) =>
        Seq[name] = Seq.GetValueOrDefault(name) + 1;

}

/// <summary>卡在审批上的 RPC 请求:该回给哪个会话,以及原始消息。</summary>
public sealed record Pending(SessionView Session, RpcMessage Message)
{
    /// <summary>A plan waiting to be confirmed: the permission asked to leave plan mode.</summary>
    public bool Plan => Message is RpcPermissionRequest { Request.ToolName: "exit_plan_mode" };
}
