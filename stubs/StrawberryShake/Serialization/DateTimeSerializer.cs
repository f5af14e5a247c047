// Stand-in for StrawberryShake.Serialization.DateTimeSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `DateTime` (ISO 8601 date and time) as a DateTimeOffset.
using System.Globalization;

namespace StrawberryShake.Serialization
{
    public class DateTimeSerializer : ScalarSerializer<string, DateTimeOffset>
    {
        public DateTimeSerializer()
            : base("DateTime")
        {
        }

        public override DateTimeOffset Parse(string serializedValue) => DateTimeOffset.Parse(serializedValue, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);

        protected override string Format(DateTimeOffset runtimeValue) => runtimeValue.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz", CultureInfo.InvariantCulture);
    }
}
