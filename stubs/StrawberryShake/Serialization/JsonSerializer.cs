// Stand-in for StrawberryShake.Serialization.JsonSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `JSON` as a JsonDocument.
using System.Text.Json;

namespace StrawberryShake.Serialization
{
    public class JsonSerializer : ScalarSerializer<JsonElement, JsonDocument>
    {
        public JsonSerializer()
            : base("JSON")
        {
        }

        public override JsonDocument Parse(JsonElement serializedValue) => JsonDocument.Parse(serializedValue.GetRawText());

        protected override JsonElement Format(JsonDocument runtimeValue) => runtimeValue.RootElement.Clone();
    }
}
