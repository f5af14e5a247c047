// Stand-in for StrawberryShake.Serialization.IntSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `Int` as an int.
namespace StrawberryShake.Serialization
{
    public class IntSerializer : ScalarSerializer<int, int>
    {
        public IntSerializer()
            : base("Int")
        {
        }

        public override int Parse(int serializedValue) => serializedValue;

        protected override int Format(int runtimeValue) => runtimeValue;
    }
}
