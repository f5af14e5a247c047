// Stand-in for StrawberryShake.Serialization.DateSerializer (StrawberryShake isn't served here): the
// GraphQL scalar `Date` (yyyy-MM-dd) as a DateTime.
using System.Globalization;

namespace StrawberryShake.Serialization
{
    public class DateSerializer : ScalarSerializer<string, DateTime>
    {
        public DateSerializer()
            : base("Date")
        {
        }

        public override DateTime Parse(string serializedValue) => DateTime.ParseExact(serializedValue, "yyyy-MM-dd", CultureInfo.InvariantCulture);

        protected override string Format(DateTime runtimeValue) => runtimeValue.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }
}
