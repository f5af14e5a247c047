// Stand-in for StrawberryShake.Serialization.SerializerResolver (StrawberryShake isn't served here):
// the serializers by scalar name; of two with one name the first given wins (the application's come
// before the built-in ones).
namespace StrawberryShake.Serialization
{
    public class SerializerResolver : ISerializerResolver
    {
        private readonly Dictionary<string, ISerializer> _serializers = new(StringComparer.Ordinal);

        public SerializerResolver(IEnumerable<ISerializer> serializers)
        {
            foreach (var serializer in serializers)
            {
                _serializers.TryAdd(serializer.TypeName, serializer);
            }
        }

        public ILeafValueParser<TSerialized, TRuntime> GetLeafValueParser<TSerialized, TRuntime>(string typeName)
            => Get(typeName) as ILeafValueParser<TSerialized, TRuntime>
               ?? throw new ArgumentException($"The serializer of `{typeName}` doesn't read {typeof(TSerialized).Name} into {typeof(TRuntime).Name}.");

        public IInputValueFormatter GetInputValueFormatter(string typeName)
            => Get(typeName) as IInputValueFormatter
               ?? throw new ArgumentException($"The serializer of `{typeName}` doesn't format input values.");

        private ISerializer Get(string typeName)
            => _serializers.TryGetValue(typeName, out var serializer)
                ? serializer
                : throw new ArgumentException($"No serializer for type `{typeName}` found.");
    }
}
