using System.Threading.Channels;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Nodes;
using System.Diagnostics.CodeAnalysis;

namespace Atlas.Protocol;

// Client-side decoded channel messages. Unknown message types are
// RpcUnknown wrapping the raw element, so dispatch code can peek at `type`.

// A question the remote pi asked via ask_user; the client renders a dialog.
public sealed record RpcQuestion(int RequestId, JsonElement Question) : RpcMessage;

/// <summary>
/// Raw is kept whole so callers can still read its type field and decide how to handle it.
/// </summary>
public sealed record RpcUnknown(JsonElement Raw) : RpcMessage;
