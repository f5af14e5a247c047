using System.Text.Json;
using System.Text.Json.Serialization;

namespace Atlas.Protocol;

/// <summary>JSON options: camelCase properties, absent nulls, ignored extras.</summary>
public static class Hub
{
	/// <summary>
	/// Must equal the welcome's Protocol or StartAsync refuses the child.
	/// </summary>
	public const int Protocol = 1;
	internal static readonly JsonSerializerOptions Json = new()
	{
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
		PropertyNameCaseInsensitive = true,
	};
}

/// <summary>A parsed message from `atlas-core hub`.</summary>
public abstract record ServerMessage
{
	/// <summary>Parses one line of hub output; throws on lines that are not JSON objects. Unknown types become <see cref="UnknownMessage"/>.</summary>
	public static ServerMessage Parse(string line)
	{
		using var document = JsonDocument.Parse(line);
		// Cloned so the element outlives the disposed document; LocalResult keeps raw JSON and
		// UnknownMessage keeps the whole envelope.
		var envelope = document.RootElement.Clone();
		// A missing type field yields null and falls through to UnknownMessage.
		var type = envelope.TryGetProperty("type", out var tag) ? tag.GetString() : null;
		return type switch
		{
			"welcome" => envelope.Deserialize<WelcomeMessage>(Hub.Json)!,
			"models" => envelope.Deserialize<ModelsMessage>(Hub.Json)!,
			"local_result" => new LocalResultMessage(Str(envelope, "requestId"), envelope.GetProperty("result")),
			"opened" => envelope.Deserialize<OpenedMessage>(Hub.Json)!,
			"closed" => new ClosedMessage(Str(envelope, "session")),
			"sessions" => envelope.Deserialize<SessionsMessage>(Hub.Json)!,
			"rpc" => new RpcEnvelope(Str(envelope, "session"), RpcMessage.From(envelope.GetProperty("message"))),
			"error" => new ErrorMessage(envelope.TryGetProperty("requestId", out var id) ? id.GetString() : null, Str(envelope, "error")),
			_ => new UnknownMessage(envelope),
		};
	}

	/// <summary>
	/// A missing or non-string property reads as an empty string rather than throwing.
	/// </summary>
	public static string Str(JsonElement e, string name) => e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString()! : "";
}

public sealed record WelcomeMessage(int Protocol, string Version, string DefaultCwd, string Home, string[] Profiles, OpenInfo[] Open) : ServerMessage;
public sealed record ModelChoice(string Ref, string Name, bool Images, bool Local)
{
    /// <summary>The provider part of <see cref="Ref"/> ("provider/model").</summary>
    public string Provider => Ref.Split('/', 2)[0];
    /// <summary>The model part of <see cref="Ref"/>; the whole Ref when it names no provider.</summary>
    public string Id => Ref.Split('/', 2) is [_, var id] ? id : Ref;
}
public sealed record ModelsMessage(ModelChoice[] Models, string DefaultModel, bool NeedsSetup) : ServerMessage;
/// <summary>Reply to a client-side (`local`) command; <see cref="Result"/> is the raw JSON result.</summary>
public sealed record LocalResultMessage(string RequestId, JsonElement Result) : ServerMessage;
