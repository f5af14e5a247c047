namespace Atlas.Application.Models
{
    public class MetadataCreateModel
    {
        public bool Active { get; set; }
        public string ExternalKey { get; set; }
        public string Field { get; set; }
        public bool IsPublic { get; set; }
        public string MappedValue { get; set; }
        public string Module { get; set; }
        public bool ReadOnly { get; set; }
        public string Value { get; set; }
    }
}
