// Stand-in for StrawberryShake.Serialization.FloatSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `Float` as a double.
namespace StrawberryShake.Serialization
{
    public class FloatSerializer : ScalarSerializer<double, double>
    {
        public FloatSerializer()
            : base("Float")
        {
        }

        public override double Parse(double serializedValue) => serializedValue;

        protected override double Format(double runtimeValue) => runtimeValue;
    }
}
