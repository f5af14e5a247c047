using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class EvidenceMapping : IEntity
    {
        public int Id { get; set; }
        public int MappedID { get; set; }
        public string MappingType { get; set; }
        public int EvidenceID { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual Evidence Evidence { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
