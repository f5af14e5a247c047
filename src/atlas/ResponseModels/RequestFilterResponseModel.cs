namespace Atlas.ResponseModels
{
    public class RequestFilterResponseModel
    {
        public DateTime DateRequested { get; set; }
        public int Id { get; set; }
        public string Requestor { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
    }
}
