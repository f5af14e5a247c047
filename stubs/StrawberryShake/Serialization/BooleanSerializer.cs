// Stand-in for StrawberryShake.Serialization.BooleanSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `Boolean` as a bool.
namespace StrawberryShake.Serialization
{
    public class BooleanSerializer : ScalarSerializer<bool, bool>
    {
        public BooleanSerializer()
            : base("Boolean")
        {
        }

        public override bool Parse(bool serializedValue) => serializedValue;

        protected override bool Format(bool runtimeValue) => runtimeValue;
    }
}
