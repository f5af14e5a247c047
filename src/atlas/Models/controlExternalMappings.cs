using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class controlExternalMappings : IEntity
    {
        public int Id { get; set; }
        public int? ParentControlId { get; set; }
        public bool IsPublic { get; set; }
        public string ControlId { get; set; }
        public string Title { get; set; }
        public string Catalog { get; set; }
        public string MappingType { get; set; }
        public string Notes { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
    }
}
