// Stand-in for StrawberryShake.IOperationRequestFactory (StrawberryShake isn't served here):
// implemented by the generated query classes.
#nullable enable
namespace StrawberryShake
{
    public interface IOperationRequestFactory
    {
        Type ResultType { get; }

        OperationRequest Create(IReadOnlyDictionary<string, object?> variables);
    }
}
