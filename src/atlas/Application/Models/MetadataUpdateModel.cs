namespace Atlas.Application.Models
{
    public class MetadataUpdateModel
    {
        public bool Active { get; set; }
        public string ExternalKey { get; set; }
        public string Field { get; set; }
        public int Id { get; set; }
        public string Module { get; set; }
        public string Value { get; set; }
    }
}
