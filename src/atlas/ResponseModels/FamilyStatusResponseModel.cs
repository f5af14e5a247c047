namespace Atlas.ResponseModels
{
    public class FamilyStatusResponseModel
    {
        public string Family { get; set; }
        public string Status { get; set; }
        public int Total { get; set; }
    }
}
