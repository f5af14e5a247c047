namespace Atlas.Application.Models
{
    public class GlobalReIndexingModel
    {
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public List<object> Records { get; set; }
        public string TotalItems { get; set; }
        public string TotalPages { get; set; }
    }
}
