using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Exports : IEntity
    {
        public int Id { get; set; }
        public string FilesId { get; set; }
        public string ExportConfig { get; set; }
        public string UUID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public int? GroupId { get; set; }
        public bool Active { get; set; }
        public bool IsPublic { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
    }
}
