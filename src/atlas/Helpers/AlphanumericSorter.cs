using System.Text.RegularExpressions;

namespace atlas.Helpers
{
    /// <summary>
    /// Orders by a text key the way people read it: runs of digits compare as numbers, so "AC-2"
    /// comes before "AC-10"; other text compares without regard to case.
    /// </summary>
    public static class AlphanumericSorter
    {
        public static IOrderedEnumerable<T> OrderByAlphanumeric<T>(IEnumerable<T> source, Func<T, string> key)
            => source.OrderBy(key, Comparer.Instance);

        private sealed class Comparer : IComparer<string>
        {
            public static readonly Comparer Instance = new();
            private static readonly Regex Parts = new(@"\d+|\D+", RegexOptions.Compiled);

            public int Compare(string x, string y)
            {
                if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
                var a = Parts.Matches(x);
                var b = Parts.Matches(y);
                for (var i = 0; i < Math.Min(a.Count, b.Count); i++)
                {
                    var p = a[i].Value;
                    var q = b[i].Value;
                    int c;
                    if (char.IsDigit(p[0]) && char.IsDigit(q[0]))
                    {
                        c = p.TrimStart('0').Length.CompareTo(q.TrimStart('0').Length);
                        if (c == 0) c = string.CompareOrdinal(p.TrimStart('0'), q.TrimStart('0'));
                    }
                    else c = string.Compare(p, q, StringComparison.OrdinalIgnoreCase);
                    if (c != 0) return c;
                }
                return a.Count.CompareTo(b.Count);
            }
        }
    }
}
