using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ProfileLinks : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int? ProfileId { get; set; }
        public DateTime? LinkDate { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual profiles Profile { get; set; }
        public bool IsPublic { get; set; }
    }
}
