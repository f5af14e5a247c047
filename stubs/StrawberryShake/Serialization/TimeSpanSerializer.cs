// Stand-in for StrawberryShake.Serialization.TimeSpanSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `TimeSpan` (ISO 8601 duration) as a TimeSpan.
using System.Xml;

namespace StrawberryShake.Serialization
{
    public class TimeSpanSerializer : ScalarSerializer<string, TimeSpan>
    {
        public TimeSpanSerializer()
            : base("TimeSpan")
        {
        }

        public override TimeSpan Parse(string serializedValue) => XmlConvert.ToTimeSpan(serializedValue);

        protected override string Format(TimeSpan runtimeValue) => XmlConvert.ToString(runtimeValue);
    }
}
