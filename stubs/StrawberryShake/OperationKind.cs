// Stand-in for StrawberryShake.OperationKind (StrawberryShake isn't served here): the generated
// documents are all queries.
namespace StrawberryShake
{
    public enum OperationKind
    {
        Query
    }
}
