using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class profileMapping : IEntity
    {
        public int Id { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public int ControlID { get; set; }
        public int ProfileID { get; set; }
        public int TenantsId { get; set; }
        public virtual profiles Profile { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual security_controls Control { get; set; }
        public bool IsPublic { get; set; }
    }
}
