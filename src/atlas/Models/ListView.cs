namespace atlas.Models
{
    /// <summary>
    /// One page of a list: the rows, the total number of matching rows and, where the service
    /// gives it, the page that was asked for.
    /// </summary>
    public class ListView<T>
    {
        public ListView()
        {
        }

        /// <summary>
        /// One page: its size and index, the number of all matching rows, and the page's rows.
        /// </summary>
        public ListView(int pageSize, int pageIndex, int totalItems, IEnumerable<T> items)
        {
            PageSize = pageSize;
            CurrentPageIndex = pageIndex;
            TotalItems = totalItems;
            Items = items;
        }

        public int TotalItems { get; set; }
        public IEnumerable<T> Items { get; set; }
        public PaginationModel PageInfo { get; set; }
        public List<T> Containers { get; set; }
        public int CurrentPageIndex { get; set; }
        public int PageSize { get; set; }
        public int TotalEntries { get; set; }
        public int TotalPageCount { get; set; }
        public object Values { get; set; }
        /// <summary>
        /// Whether rows follow this page.
        /// </summary>
        public bool HasMore { get; set; }
    }
}
