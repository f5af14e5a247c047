using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Relationships : IEntity
    {
        public int Id { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string BaseModule { get; set; }
        public int? BaseId { get; set; }
        public string RelatedModule { get; set; }
        public int? RelatedId { get; set; }
        public string RelatedTitle { get; set; }
        public string RelationshipType { get; set; }
        public string Description { get; set; }
        public string BaseTitle { get; set; }
        public int TenantsId { get; set; }
        public string LastUpdatedById { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string UUID { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
