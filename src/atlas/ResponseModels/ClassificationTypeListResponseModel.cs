namespace Atlas.ResponseModels
{
    public class ClassificationTypeListResponseModel
    {
        public string Availability { get; set; }
        public string Confidentiality { get; set; }
        public string Description { get; set; }
        public string Family { get; set; }
        public int Id { get; set; }
        public string Identifier { get; set; }
        public string Integrity { get; set; }
        public string Title { get; set; }
    }
}
