// Stand-in for StrawberryShake.Serialization.LongSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `Long` as a long.
namespace StrawberryShake.Serialization
{
    public class LongSerializer : ScalarSerializer<long, long>
    {
        public LongSerializer()
            : base("Long")
        {
        }

        public override long Parse(long serializedValue) => serializedValue;

        protected override long Format(long runtimeValue) => runtimeValue;
    }
}
