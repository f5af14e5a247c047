using System.Text.Json;
using Atlas.Protocol;

namespace Atlas.Desktop;

public static class JsonElementExtensions
{
    /// <summary>A string property, or "" when it is missing or not a string.</summary>
    public static string Str(this JsonElement e, string name) => ServerMessage.Str(e, name);
}
