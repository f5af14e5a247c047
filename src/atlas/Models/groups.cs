using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class groups : IEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public bool Activated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public DateTime DateCreated { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual List<userGroups> UserGroups { get; set; } = new List<userGroups>();
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
