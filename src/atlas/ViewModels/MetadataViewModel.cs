namespace atlas.ViewModels
{
    public class MetadataViewModel
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public bool Active { get; set; }
        public string Field { get; set; }
        public string Value { get; set; }
        public string Module { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool ReadOnly { get; set; }
        public bool IsPublic { get; set; }
        public string ExternalKey { get; set; }
        public string MappedValue { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
    }
}
