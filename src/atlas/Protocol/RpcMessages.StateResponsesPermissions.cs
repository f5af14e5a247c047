using System.Text.Json;

namespace Atlas.Protocol;

/// <summary>State snapshot of the RPC subprocess session.</summary>
public sealed record RpcState(
    string Model, string Profile, string Mode, string Cwd, string SessionFile,
    string Name, bool IsRunning, int MessageCount,
    Dictionary<string, string> Statuses, bool LocalOnly,
    ContextUsage? Context = null)
{
    /// <summary>
    /// The null-forgiving operator means a JSON null input yields a null reference typed as
    /// non-null; property names and casing follow the Hub.Json options.
    /// </summary>
    public static RpcState From(JsonElement json) =>
        JsonSerializer.Deserialize<RpcState>(json, Hub.Json)!;
}

/// <summary>Context token usage of the session.</summary>
public sealed record ContextUsage(long Tokens, long Window);

/// <summary>Ready sentinel — RPC subprocess initialized.</summary>
public sealed record RpcReady(RpcState State) : RpcMessage;

/// <summary>RPC response — reply to a client command.</summary>
public sealed record RpcResponse(string Id, bool Ok, JsonElement? Result, string? Error, JsonElement? Display = null) : RpcMessage;

/// <summary>Typed RPC event.</summary>
public sealed record RpcEvent(JsonElement Event) : RpcMessage {
    /// <summary>
    /// Type is read from the "type" property of the raw event on every access.
    /// </summary>
    public string Type => ServerMessage.Str(Event, "type");
}

/// <summary>Permission request for a tool call.</summary>
public sealed record PermissionRequest(string ToolName, JsonElement Args, string Reason, string Suggestion, JsonElement? Display) {
    /// <summary>
    /// Yields an empty string when Display is null, is not a JSON object, lacks a "description"
    /// property, or holds a JSON null there. GetString throws if "description" is present but not a
    /// string or null.
    /// </summary>
    public string Description => Display is { ValueKind: JsonValueKind.Object } d && d.TryGetProperty("description", out var desc) ? desc.GetString() ?? "" : "";
}

/// <summary>Permission request with correlation ID.</summary>
public sealed record RpcPermissionRequest(int RequestId, PermissionRequest Request) : RpcMessage;
