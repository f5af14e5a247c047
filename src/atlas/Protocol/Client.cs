/*
 * Builds outgoing protocol messages as anonymous objects, each with a `type` field naming the
 * command and property names taken from the parameter names. Serialize turns any of them into JSON
 * text with the shared Hub.Json options. The first group addresses the hub itself and carries a
 * requestId or session. The second group carries an `id` and forms pi commands, and Rpc takes such
 * a command object together with a session. Nothing is sent or kept here; each method only returns
 * a new object.
 */
using System.IO;
using System.Threading.Channels;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Atlas.Protocol;

// Outgoing command constructors, the client-side counterpart of
// protocol.js's GoClient methods.
public static class Client
{
    public static object Hello()
        => new { type = "hello" };

    /// <summary>
    /// Each optional argument stays a member of the object even when null, so whether a null cwd,
    /// profile, resume or model is written out depends on the Hub.Json settings.
    /// </summary>
    public static object Open(string requestId, string? cwd = null, string? profile = null,
        string? resume = null, string? model = null)
        => new { type = "open", requestId, cwd, profile, resume, model };

    public static object CloseSession(string session)
        => new { type = "close_session", session };

    public static object ListSessions(string requestId, string? query = null)
        => new { type = "list_sessions", requestId, query };

    public static object DeleteSession(string requestId, string path)
        => new { type = "delete_session", requestId, path };

    /// <summary>
    /// The caller's request object is nested unchanged under `request`, so its shape is up to the
    /// caller.
    /// </summary>
    public static object Local(string requestId, object request)
        => new { type = "local", requestId, request };

    public static object File(string requestId, string session, object request)
        => new { type = "file", requestId, session, request };

    public static object History(string requestId, string session)
        => new { type = "history", requestId, session };

    public static object Reopen(string requestId, string session)
        => new { type = "reopen", requestId, session };

    /// <summary>
    /// toolCallId and task together pick out the subagent; StopSubagent takes the same pair.
    /// </summary>
    public static object SubagentHistory(string requestId, string session, string toolCallId, int task)
        => new { type = "subagent_history", requestId, session, toolCallId, task };

    public static object AgentHistory(string requestId, string session, string name)
        => new { type = "agent_history", requestId, session, name };

    /// <summary>
    /// The command is nested whole under `command`; for example Rpc("s1", Abort("7")) gives type
    /// rpc, session s1 and command { id 7, type abort }.
    /// </summary>
    public static object Rpc(string session, object command)
        => new { type = "rpc", session, command };

    // ---- the pi commands the client uses ----

    public static object Prompt(string id, string text, JsonElement? images = null)
        => new { id, type = "prompt", text, images };

    public static object SetLocalOnly(string id, bool on)
        => new { id, type = "set_local_only", on };

    public static object Steer(string id, string text)
        => new { id, type = "steer", text };

    public static object FollowUp(string id, string text)
        => new { id, type = "follow_up", text };

    public static object Rename(string id, string name)
        => new { id, type = "rename", name };

    // Branch pane, over pi's own RPC. user_turns takes no arguments;
    // navigate carries the chosen entry.
    public static object UserTurns(string id)
        => new { id, type = "user_turns" };

    public static object Navigate(string id, string entryId)
        => new { id, type = "navigate", entryId };

    public static object Abort(string id)
        => new { id, type = "abort" };

    public static object StopSubagent(string id, string toolCallId, int task)
        => new { id, type = "stop_subagent", toolCallId, task };

    public static object GetTeam(string id)
        => new { id, type = "get_team" };

    /// <summary>
    /// Two anonymous shapes are used so that a null name leaves the `name` key out entirely instead
    /// of writing it as null.
    /// </summary>
    public static object TeamStop(string id, string? name)
        => name is null ? new { id, type = "team_stop" }
                        : new { id, type = "team_stop", name };

    // Sends `text` to the member named `to`.
    public static object TeamMessage(string id, string to, string text)
        => new { id, type = "team_message", to, text };

    public static object TeamForm(string id, string preset)
        => new { id, type = "team_form", preset };

    public static object TeamMerge(string id, string name)
        => new { id, type = "team_merge", name };

    /// <summary>
    /// As in TeamStop, a null name drops the `name` key, while keepCopy is present in both shapes.
    /// </summary>
    public static object TeamRemove(string id, string? name, bool keepCopy)
        => name is null ? new { id, type = "team_remove", keepCopy }
                        : new { id, type = "team_remove", name, keepCopy };

    public static object SetMode(string id, string mode)
        => new { id, type = "set_mode", mode };

    // `model` is a "provider/model" spec.
    public static object SetModel(string id, string model)
        => new { id, type = "set_model", model };

    public static object GetState(string id)
        => new { id, type = "get_state" };

    public static object ListCommands(string id)
        => new { id, type = "list_commands" };

    /// <summary>
    /// Instructions are optional and travel as a member even when null.
    /// </summary>
    public static object Compact(string id, string? instructions = null)
        => new { id, type = "compact", instructions };

    public static object Review(string id)
        => new { id, type = "review" };

    // Generic passthrough for the rest of pi's command surface.
    public static object Command(string id, string name, string? args = null)
        => new { id, type = "command", name, args };

    /// <summary>
    /// Here requestId is an int, not the string request ids used by the hub commands above;
    /// decision and feedback are passed as given.
    /// </summary>
    public static object PermissionResponse(string id, int requestId, string decision, string? feedback = null)
        => new { id, type = "permission_response", requestId, decision, feedback };

    public static object QuestionResponse(string id, int requestId, string answer)
        => new { id, type = "question_response", requestId, answer };

    /// <summary>
    /// Naming and null handling of every message follow the shared Hub.Json options, so changing
    /// them changes the wire form of all commands.
    /// </summary>
    internal static string Serialize(object message)
        => JsonSerializer.Serialize(message, Hub.Json);
}
