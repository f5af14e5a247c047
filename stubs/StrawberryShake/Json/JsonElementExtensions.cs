// Stand-in for StrawberryShake.Json.JsonElementExtensions (StrawberryShake isn't served here): how the
// generated result builders read a field of a response object; a field that is absent or JSON null
// reads as null.
#nullable enable
using System.Text.Json;

namespace StrawberryShake.Json
{
    public static class JsonElementExtensions
    {
        public static JsonElement? GetPropertyOrNull(this JsonElement obj, string propertyName)
            => obj.ValueKind == JsonValueKind.Object
               && obj.TryGetProperty(propertyName, out var property)
               && property.ValueKind != JsonValueKind.Null
                ? property
                : null;

        public static JsonElement? GetPropertyOrNull(this JsonElement? obj, string propertyName)
            => obj?.GetPropertyOrNull(propertyName);
    }
}
