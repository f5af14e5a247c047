namespace atlas.Models
{
    public partial class Causes
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public bool IsPublic { get; set; }
        public int? ParentCauseId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
    }
}
