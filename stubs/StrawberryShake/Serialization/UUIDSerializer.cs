// Stand-in for StrawberryShake.Serialization.UUIDSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `UUID` as a Guid.
namespace StrawberryShake.Serialization
{
    public class UUIDSerializer : ScalarSerializer<string, Guid>
    {
        public UUIDSerializer()
            : base("UUID")
        {
        }

        public override Guid Parse(string serializedValue) => Guid.Parse(serializedValue);

        protected override string Format(Guid runtimeValue) => runtimeValue.ToString("D");
    }
}
