// Stand-in for StrawberryShake.IDocument (StrawberryShake isn't served here): a generated query
// document, its kind, its UTF-8 text and its hash.
#nullable enable
namespace StrawberryShake
{
    public interface IDocument
    {
        OperationKind Kind { get; }

        ReadOnlySpan<byte> Body { get; }

        DocumentHash Hash { get; }
    }
}
