namespace atlas.Models
{
    /// <summary>
    /// One page of a list: the rows, the total number of matching rows and, where the service
    /// gives it, the page that was asked for.
    /// </summary>
    public class ListView<T>
    {
        public int TotalItems { get; set; }
        public IEnumerable<T> Items { get; set; }
        public PaginationModel PageInfo { get; set; }
        public List<T> Containers { get; set; }
        public int CurrentPageIndex { get; set; }
        public int PageSize { get; set; }
        public int TotalEntries { get; set; }
        public int TotalPageCount { get; set; }
        public object Values { get; set; }

        public ListView()
        {
        }

        /// <summary>
        /// One page of rows with the page size, the page's index and the total number of matching rows.
        /// </summary>
        public ListView(int pageSize, int pageIndex, int totalItems, IEnumerable<T> items)
        {
            PageSize = pageSize;
            CurrentPageIndex = pageIndex;
            TotalItems = totalItems;
            Items = items;
        }
    }
}
