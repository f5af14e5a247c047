// Stand-in for StrawberryShake.Serialization.ByteSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `Byte` as a byte.
namespace StrawberryShake.Serialization
{
    public class ByteSerializer : ScalarSerializer<byte, byte>
    {
        public ByteSerializer()
            : base("Byte")
        {
        }

        public override byte Parse(byte serializedValue) => serializedValue;

        protected override byte Format(byte runtimeValue) => runtimeValue;
    }
}
