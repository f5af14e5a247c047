using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace Atlas.Models
{
    public partial class WayfinderStage : IEntity
    {
        public int Id { get; set; }
        [ForeignKey(nameof(WayfinderActivity.ParentStageId))]
        public virtual List<WayfinderActivity> Activities { get; set; } = new List<WayfinderActivity>();
        public string Description { get; set; }
        public string DisplayTitle { get; set; }
        public int Order { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public int ParentHeaderId { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
