using Atlas.Models.Contracts;
using atlas.Models;

namespace Atlas.Models
{
    public partial class FileTags : IEntity
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string TagType { get; set; }
        public bool OscalRequired { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string UUID { get; set; }
    }
}
