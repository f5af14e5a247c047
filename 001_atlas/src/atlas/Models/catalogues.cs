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
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
    }
}
