using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class CapabilityMappings : IEntity
    {
        public int Id { get; set; }
        public int? ProgramId { get; set; }
        public int? CapabilityId { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string UUID { get; set; }
        public bool IsPublic { get; set; }
        public virtual Capabilities Capability { get; set; }
        public virtual Programs Program { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
