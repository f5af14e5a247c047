namespace Atlas.Application.Models
{
    public class ClassificationTypeBaseModel
    {
        public string Availability { get; set; }
        public string Confidentiality { get; set; }
        public string Description { get; set; }
        public string Family { get; set; }
        public string Identifier { get; set; }
        public string Integrity { get; set; }
        public string Title { get; set; }
        public string UUID { get; set; }
    }
}
