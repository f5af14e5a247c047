using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class DateExtensions : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public bool IsPublic { get; set; }
        public DateTime OriginalDate { get; set; }
        public DateTime RequestedDate { get; set; }
        public string Justification { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
