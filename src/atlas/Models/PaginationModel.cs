namespace atlas.Models
{
    /// <summary>
    /// The page a list was asked for and how many rows it holds.
    /// </summary>
    public class PaginationModel
    {
        public int Page { get; set; }
        public int PageSize { get; set; }
        public int Count { get; set; }
    }
}
