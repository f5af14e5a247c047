using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Mitigations : IEntity
    {
        public int Id { get; set; }
        public virtual risks Risk { get; set; }
        public int? ImplementationId { get; set; }
        public int? RiskId { get; set; }
        public virtual controlImplementation Implementation { get; set; }
        public string Description { get; set; }
        public string MitigationType { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string UUID { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
