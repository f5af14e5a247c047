using System.Text.Json;
using Atlas.Protocol;

namespace Atlas.Desktop.Rendering;

/// <summary>One line of a unified diff, with its line numbers on each side.</summary>
public sealed record DiffLine(string Type, string Text, int? OldNo, int? NewNo, int Count);

/// <summary>A unified diff as the server computed it.</summary>
public sealed record DiffData(int Added, int Removed, IReadOnlyList<DiffLine> Lines, int More)
{
	public static DiffData? From(JsonElement value)
	{
		// Returns null when the value is not an object or has no "lines".
		if (value.ValueKind != JsonValueKind.Object || !value.TryGetProperty("lines", out var lines)) return null;

		var parsed = lines.EnumerateArray().Select(line => new DiffLine(
			ServerText(line, "type"), ServerText(line, "text"),
			OptInt(line, "oldNo"), OptInt(line, "newNo"), Int(line, "count"))).ToList();

		// Missing or non-numeric totals read as 0.
		return new DiffData(Int(value, "added"), Int(value, "removed"), parsed, Int(value, "more"));
	}

	static string ServerText(JsonElement e, string name) => ServerMessage.Str(e, name);

	/// <summary>"+12 −4", or just "+12" when nothing was removed.</summary>
	public string Stats => Removed > 0 ? $"+{Added} −{Removed}" : $"+{Added}";

	static int Int(JsonElement e, string name) =>
		e.TryGetProperty(name, out var p) && p.ValueKind == JsonValueKind.Number ? p.GetInt32() : 0;

	/// <summary>
	/// Null rather than 0 when absent, so a line present on one side only shows no number for the
	/// other.
	/// </summary>
	static int? OptInt(JsonElement e, string name) =>
		e.TryGetProperty(name, out var p) && p.ValueKind == JsonValueKind.Number ? p.GetInt32() : null;
}
