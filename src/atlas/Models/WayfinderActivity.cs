using Atlas.Application.Models;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;
using atlas.Helpers;

namespace Atlas.Models
{
    public partial class WayfinderActivity : IEntity
    {
        public int Id { get; set; }
        [ForeignKey(nameof(WayfinderActivityLink.ParentActivityId))]
        public virtual List<WayfinderActivityLink> Links { get; set; } = new List<WayfinderActivityLink>();
        public WayfinderActivityStatus Status { get; set; }
        public WayfinderActivityType ActivityType { get; set; }
        public string Description { get; set; }
        public string DisplayTitle { get; set; }
        public int Order { get; set; }
        public bool IsReadOnly { get; set; }
        public string NUID { get; set; }
        public virtual WayfinderSmartActivityConfig SmartActivityConfig { get; set; }
        public int ParentStageId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
