/*
 * Generic page wrapper; TotalItems is independent of the count of Items, e.g. 57 and 10.
 */
namespace Atlas.ResponseModels
{
    public class PagingResponseModel<T>
    {
        public int TotalItems { get; set; }
        public IEnumerable<T> Items { get; set; }
    }
}
