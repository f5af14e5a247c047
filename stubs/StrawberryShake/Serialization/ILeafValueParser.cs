// Stand-in for StrawberryShake.Serialization.ILeafValueParser (StrawberryShake isn't served here): reads
// a scalar of a response into its .NET value (the generated result builders).
namespace StrawberryShake.Serialization
{
    public interface ILeafValueParser<in TSerialized, out TRuntime> : ISerializer
    {
        TRuntime Parse(TSerialized serializedValue);
    }
}
