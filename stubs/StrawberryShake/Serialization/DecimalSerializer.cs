// Stand-in for StrawberryShake.Serialization.DecimalSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `Decimal` as a decimal.
namespace StrawberryShake.Serialization
{
    public class DecimalSerializer : ScalarSerializer<decimal, decimal>
    {
        public DecimalSerializer()
            : base("Decimal")
        {
        }

        public override decimal Parse(decimal serializedValue) => serializedValue;

        protected override decimal Format(decimal runtimeValue) => runtimeValue;
    }
}
