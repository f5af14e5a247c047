using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace Atlas.Models
{
    public partial class WayfinderHeaderInstance : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string ActivityData { get; set; }
        public virtual WayfinderHeader ParentTemplate { get; set; }
        public int? ParentHeaderId { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public virtual WayfinderHeaderInstance ParentHeader { get; set; }
        public int WayfinderHeaderId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int Regen { get; set; }
        public int PercentageOfCompletion { get; set; }
        public bool IsPublic { get; set; }
    }
}
