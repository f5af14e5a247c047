using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;
using atlas.Models;
using atlas.Helpers;

namespace Atlas.Models
{
    public partial class WayfinderHeader : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        [ForeignKey(nameof(WayfinderStage.ParentHeaderId))]
        public virtual List<WayfinderStage> Stages { get; set; } = new List<WayfinderStage>();
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Description { get; set; }
        public string DisplayTitle { get; set; }
        public string NUID { get; set; }
        public WayfinderType Type { get; set; }
        public int Version { get; set; }
        public bool IsPublic { get; set; }
    }
}
