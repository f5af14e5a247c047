// Stand-in for StrawberryShake.Serialization.ISerializerResolver (StrawberryShake isn't served here):
// finds the serializer of a GraphQL scalar by its name.
namespace StrawberryShake.Serialization
{
    public interface ISerializerResolver
    {
        ILeafValueParser<TSerialized, TRuntime> GetLeafValueParser<TSerialized, TRuntime>(string typeName);

        IInputValueFormatter GetInputValueFormatter(string typeName);
    }
}
