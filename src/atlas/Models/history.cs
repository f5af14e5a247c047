using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class history : EntityBase, IEntity
    {
        public string Title { get; set; }
        public string UserId { get; set; }
        public DateTime eventDate { get; set; }
        public string eventType { get; set; }
        public string module { get; set; }
        public int recordID { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser User { get; set; }
        public bool IsPublic { get; set; }
    }
}
