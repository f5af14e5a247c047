namespace atlas.Helpers
{
    /// <summary>
    /// Splitting of one CSV line (the questionnaire upload).
    /// </summary>
    public static class StringSplitExtensions
    {
        /// <summary>
        /// Splits on the commas that stand outside double quotes; the fields keep their text as written.
        /// </summary>
        public static string[] SplitOutsideQuotes(this string line)
        {
            var fields = new List<string>();
            var inQuotes = false;
            var start = 0;
            for (var i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                {
                    inQuotes = !inQuotes;
                }
                else if (line[i] == ',' && !inQuotes)
                {
                    fields.Add(line.Substring(start, i - start));
                    start = i + 1;
                }
            }
            fields.Add(line.Substring(start));
            return fields.ToArray();
        }
    }
}
