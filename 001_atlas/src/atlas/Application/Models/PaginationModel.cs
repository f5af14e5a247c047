namespace Atlas.Application.Models
{
    public class PaginationModel
    {
        public int Count { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
    }
}
