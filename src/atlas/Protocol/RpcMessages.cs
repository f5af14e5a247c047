#pragma warning disable CS8618, CS9113
using System.Text.Json;
using Atlas.Protocol;

namespace Atlas.Protocol;

/// <summary>Session info returned by open/resume.</summary>
public sealed record OpenInfo(string Session, string Cwd, string Profile, string File, string[] Warnings);

/// <summary>Confirmation that a session was opened or resumed.</summary>
public sealed record OpenedMessage(string RequestId, OpenInfo Info) : ServerMessage;

/// <summary>Confirmation that a session was closed.</summary>
public sealed record ClosedMessage(string Session) : ServerMessage;

/// <summary>A single session entry returned by sessions.list.</summary>
public sealed record SessionItem(string Path, string Cwd, string Name, string UpdatedAt, string FirstPrompt, string? Source = null);

/// <summary>Result of sessions.list.</summary>
public sealed record SessionsMessage(string RequestId, SessionItem[] Items) : ServerMessage;

/// <summary>Passthrough of agent process messages for a session.</summary>
public sealed record RpcEnvelope(string Session, RpcMessage Message) : ServerMessage;

/// <summary>Error reply for a failed command.</summary>
public sealed record ErrorMessage(string RequestId, string Error) : ServerMessage;

/// <summary>Catch-all for unrecognized server messages.</summary>
public sealed record UnknownMessage(JsonElement Raw) : ServerMessage;

/// <summary>Parsed messages from the agent process stdout.</summary>
public abstract record RpcMessage
{
    /// <summary>
    /// Maps one agent stdout JSON object to a message by its "type" field; any other or absent type
    /// yields RpcUnknown carrying the raw element. Known types throw if a required property is
    /// missing or has the wrong kind, e.g. "ok" not a boolean or "requestId" not an int32. A
    /// "response" id that is a string is used as is; any other id is stringified, so 7 becomes "7".
    /// If "id" is absent, the default element's ToString gives an empty string. "result" and
    /// "display" are kept as raw elements; "error" must be a string or null.
    /// </summary>
    internal static RpcMessage From(JsonElement e) =>
        ServerMessage.Str(e, "type") switch
        {
            "ready" => new RpcReady(JsonSerializer.Deserialize<RpcState>(e.GetProperty("state"), Hub.Json)),
            "response" => new RpcResponse(
                e.TryGetProperty("id", out var id) && id.ValueKind == JsonValueKind.String ? id.GetString() : id.ToString(),
                e.GetProperty("ok").GetBoolean(),
                e.TryGetProperty("result", out var r) ? r : (JsonElement?)null,
                e.TryGetProperty("error", out var er) ? er.GetString() : null,
                e.TryGetProperty("display", out var d) ? d : (JsonElement?)null),
            "event" => new RpcEvent(e.GetProperty("event")),
            "permission_request" => new RpcPermissionRequest(
                RequestId: e.GetProperty("requestId").GetInt32(),
                Request: JsonSerializer.Deserialize<PermissionRequest>(e.GetProperty("request"), Hub.Json)!),
            "question" => new RpcQuestion(
                RequestId: e.GetProperty("requestId").GetInt32(),
                Question: e.GetProperty("question")),
            _ => new RpcUnknown(e),
        };
}
