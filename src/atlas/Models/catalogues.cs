using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class catalogues : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public string Title { get; set; }
        public string UUID { get; set; }
        public string DefaultName { get; set; }
        public virtual List<security_controls> SecurityControls { get; set; } = new List<security_controls>();
        public string SourceOscalURL { get; set; }
        public string Abstract { get; set; }
        public string Keywords { get; set; }
        public bool Master { get; set; }
        public bool IsPublic { get; set; }
        public string Originator { get; set; }
        public bool RequireUniqueControlId { get; set; }
        public string ExternalId { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public string URL { get; set; }
        public string DownloadURL { get; set; }
        public DateTime? DatePublished { get; set; }
        public DateTime? LastRevisionDate { get; set; }
        public DateTime? RegulationDatePublished { get; set; }
        public DateTime? RegulationDateModified { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
