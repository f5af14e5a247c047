namespace Atlas.ResponseModels
{
    public class FamilyMaturityResponseModel
    {
        public string Family { get; set; }
        public string MaturityLevel { get; set; }
        public int Total { get; set; }
    }
}
