namespace Atlas.ResponseModels
{
    public class SumQueryResponseModel
    {
        public string Title { get; set; }
        public decimal? Total { get; set; }
    }
}
