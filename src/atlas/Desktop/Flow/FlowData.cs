using System.Text.Json;

namespace Atlas.Desktop.Flow;

/// <summary>
/// What the flow graph is built from: the lead's items, each team
/// member's items, the tasks, and whether the lead is working.
/// </summary>
public sealed record FlowData(
    IReadOnlyList<JsonElement> LeadItems,
    IReadOnlyList<(TeamMember Member, IReadOnlyList<JsonElement> Items)> Members,
    IReadOnlyList<TeamTask> Tasks,
    bool LeadWorking);
