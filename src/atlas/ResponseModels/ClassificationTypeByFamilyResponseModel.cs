namespace Atlas.ResponseModels
{
    public class ClassificationTypeByFamilyResponseModel
    {
        public int Count { get; set; }
        public string Family { get; set; }
    }
}
