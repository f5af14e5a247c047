// Stand-in for StrawberryShake.Serialization.StringSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `String` as a string.
namespace StrawberryShake.Serialization
{
    public class StringSerializer : ScalarSerializer<string, string>
    {
        public StringSerializer()
            : base("String")
        {
        }

        public override string Parse(string serializedValue) => serializedValue;

        protected override string Format(string runtimeValue) => runtimeValue;
    }
}
