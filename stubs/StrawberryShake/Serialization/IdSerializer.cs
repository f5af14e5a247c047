// Stand-in for StrawberryShake.Serialization.IdSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `ID` as a string.
namespace StrawberryShake.Serialization
{
    public class IdSerializer : ScalarSerializer<string, string>
    {
        public IdSerializer()
            : base("ID")
        {
        }

        public override string Parse(string serializedValue) => serializedValue;

        protected override string Format(string runtimeValue) => runtimeValue;
    }
}
