// Stand-in for StrawberryShake.DocumentHash (StrawberryShake isn't served here): the hash a generated
// query document carries; its value is sent as the request id.
#nullable enable
namespace StrawberryShake
{
    public sealed class DocumentHash
    {
        public DocumentHash(string algorithm, string value)
        {
            Algorithm = algorithm;
            Value = value;
        }

        public string Algorithm { get; }

        public string Value { get; }
    }
}
