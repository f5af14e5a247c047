// Stand-in for StrawberryShake.Serialization.ShortSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `Short` as a short.
namespace StrawberryShake.Serialization
{
    public class ShortSerializer : ScalarSerializer<short, short>
    {
        public ShortSerializer()
            : base("Short")
        {
        }

        public override short Parse(short serializedValue) => serializedValue;

        protected override short Format(short runtimeValue) => runtimeValue;
    }
}
