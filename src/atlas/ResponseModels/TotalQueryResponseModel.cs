namespace Atlas.ResponseModels
{
    public class TotalQueryResponseModel
    {
        public string Title { get; set; }
        public int Total { get; set; }
    }
}
