namespace Atlas.Application.Models
{
    public class RelationshipsCreateModel
    {
        public int? BaseId { get; set; }
        public string BaseModule { get; set; }
        public string BaseTitle { get; set; }
        public string Description { get; set; }
        public int? RelatedId { get; set; }
        public string RelatedModule { get; set; }
        public string RelatedTitle { get; set; }
        public string RelationshipType { get; set; }
        public string UUID { get; set; }
    }
}
