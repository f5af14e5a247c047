using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Posts : EntityBase, IEntity
    {
        public string EventType { get; set; }
        public string Module { get; set; }
        public int RecordId { get; set; }
        public DateTime? EventDate { get; set; }
        public string EventUserId { get; set; }
        public string Title { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser EventUser { get; set; }
        public virtual List<Threads> Threads { get; set; } = new List<Threads>();
        public bool IsPublic { get; set; }
    }
}
