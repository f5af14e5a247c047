// Stand-in for StrawberryShake.OperationRequest (StrawberryShake isn't served here): one operation to
// send, as the generated query classes build it. Four of them name the variables `variableValues:`,
// the others `variables:`; both land in Variables.
#nullable enable
namespace StrawberryShake
{
    public sealed class OperationRequest
    {
        public OperationRequest(
            string? id,
            string name,
            IDocument document,
            IReadOnlyDictionary<string, object?>? variables = null,
            IReadOnlyDictionary<string, object?>? files = null,
            RequestStrategy strategy = RequestStrategy.Default,
            IReadOnlyDictionary<string, object?>? variableValues = null)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Document = document ?? throw new ArgumentNullException(nameof(document));
            Variables = variables ?? variableValues ?? new Dictionary<string, object?>();
            Strategy = strategy;
        }

        public string? Id { get; }

        public string Name { get; }

        public IDocument Document { get; }

        public IReadOnlyDictionary<string, object?> Variables { get; }

        public RequestStrategy Strategy { get; }
    }
}
