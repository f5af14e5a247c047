using Newtonsoft.Json;

namespace Atlas.Application.Models
{
    /// <summary>
    /// Reads a list given either as a JSON array or as text holding one: a stored smart activity
    /// rule keeps its filters and selected ids as JSON text, and a template's stages carry the rule
    /// in that stored form.
    /// </summary>
    public class JsonListOrTextConverter<T> : JsonConverter<List<T>>
    {
        public override List<T>? ReadJson(JsonReader reader, Type objectType, List<T>? existingValue,
            bool hasExistingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            if (reader.TokenType == JsonToken.String)
            {
                var text = (string?)reader.Value;
                return string.IsNullOrEmpty(text) ? new List<T>() : JsonConvert.DeserializeObject<List<T>>(text);
            }

            return serializer.Deserialize<List<T>>(reader);
        }

        public override void WriteJson(JsonWriter writer, List<T>? value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }
    }
}
