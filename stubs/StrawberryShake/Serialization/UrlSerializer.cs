// Stand-in for StrawberryShake.Serialization.UrlSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `URL` as a Uri.
namespace StrawberryShake.Serialization
{
    public class UrlSerializer : ScalarSerializer<string, Uri>
    {
        public UrlSerializer()
            : base("URL")
        {
        }

        public override Uri Parse(string serializedValue) => new Uri(serializedValue, UriKind.RelativeOrAbsolute);

        protected override string Format(Uri runtimeValue) => runtimeValue.OriginalString;
    }
}
