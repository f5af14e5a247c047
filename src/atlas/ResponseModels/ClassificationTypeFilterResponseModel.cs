namespace Atlas.ResponseModels
{
    public class ClassificationTypeFilterResponseModel
    {
        public string Availability { get; set; }
        public string Confidentiality { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public string Family { get; set; }
        public int Id { get; set; }
        public string Identifier { get; set; }
        public string Integrity { get; set; }
        public string Title { get; set; }
    }
}
