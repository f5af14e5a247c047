namespace atlas.Models
{
    /// <summary>
    /// A list's query options (AssessmentService.Get): sort clauses and filter conditions applied to the
    /// query, then a page of Top rows, PageNumber counting from 1; Format names another output than
    /// the list's summary rows.
    /// </summary>
    public class Search
    {
        public List<string> Sort { get; set; }
        public List<QueryParameter> Filter { get; set; }
        public int Top { get; set; }
        public int? PageNumber { get; set; }
        public string Format { get; set; }

        /// <summary>
        /// Pages the query: page 3 with Top 20 skips 40 rows and takes 20; no page number is page 1.
        /// </summary>
        public void Apply<T>(ref IQueryable<T> query)
        {
            query = query.Skip(((PageNumber ?? 1) - 1) * Top).Take(Top);
        }
    }
}
