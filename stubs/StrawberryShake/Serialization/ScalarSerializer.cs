// Stand-in for StrawberryShake.Serialization.ScalarSerializer (StrawberryShake isn't served here): the
// base of the built-in scalar serializers: Parse reads the JSON value, Format writes it.
#nullable enable
namespace StrawberryShake.Serialization
{
    public abstract class ScalarSerializer<TSerialized, TRuntime> : ILeafValueParser<TSerialized, TRuntime>, IInputValueFormatter
    {
        protected ScalarSerializer(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; }

        public abstract TRuntime Parse(TSerialized serializedValue);

        protected abstract TSerialized Format(TRuntime runtimeValue);

        public object? Format(object? runtimeValue)
            => runtimeValue switch
            {
                null => null,
                TRuntime value => Format(value),
                _ => throw new ArgumentException($"{TypeName} takes {typeof(TRuntime).Name}, not {runtimeValue.GetType().Name}.", nameof(runtimeValue))
            };
    }
}
