namespace Atlas.ResponseModels
{
    public class RequestListResponseModel
    {
        public List<RequestFilterResponseModel> Items { get; set; }
        public int TotalItems { get; set; }
    }
}
