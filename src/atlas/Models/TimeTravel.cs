using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class TimeTravel : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string CreatedById { get; set; }
        public string JSON { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string Hash { get; set; }
        public string ShaHash { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
