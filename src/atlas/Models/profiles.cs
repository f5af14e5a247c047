using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class profiles : EntityBase, IEntity
    {
        public int TenantsId { get; set; }
        public virtual atlasUser ProfileOwner { get; set; }
        public string Name { get; set; }
        public string UUID { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string Confidentiality { get; set; }
        public string Availability { get; set; }
        public string Integrity { get; set; }
        public string Category { get; set; }
        public string ProfileOwnerId { get; set; }
        public bool IsPublic { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public string LastName { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string FirstName { get; set; }
        public virtual List<profileMapping> Mappings { get; set; } = new List<profileMapping>();
    }
}
