// Stand-in for StrawberryShake.Serialization.ByteArraySerializer (StrawberryShake isn't served here): the
// GraphQL scalar `ByteArray` (base64) as bytes.
namespace StrawberryShake.Serialization
{
    public class ByteArraySerializer : ScalarSerializer<string, byte[]>
    {
        public ByteArraySerializer()
            : base("ByteArray")
        {
        }

        public override byte[] Parse(string serializedValue) => Convert.FromBase64String(serializedValue);

        protected override string Format(byte[] runtimeValue) => Convert.ToBase64String(runtimeValue);
    }
}
