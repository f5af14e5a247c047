// Stand-in for StrawberryShake.Serialization.ISerializer (StrawberryShake isn't served here): a
// serializer of one GraphQL scalar, found by its type name.
namespace StrawberryShake.Serialization
{
    public interface ISerializer
    {
        string TypeName { get; }
    }
}
