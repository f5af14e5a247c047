// Stand-in for StrawberryShake.Internal.ComparisonHelper (StrawberryShake isn't served here): the
// list comparison the generated result models' Equals use.
#nullable enable
namespace StrawberryShake.Internal
{
    public static class ComparisonHelper
    {
        public static bool SequenceEqual<T>(IEnumerable<T>? first, IEnumerable<T>? second)
        {
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            return first is not null && second is not null && first.SequenceEqual(second);
        }
    }
}
