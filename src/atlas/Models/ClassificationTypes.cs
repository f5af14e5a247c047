using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ClassificationTypes : IEntity, ISoftDelete
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Confidentiality { get; set; }
        public string Integrity { get; set; }
        public string Family { get; set; }
        public string Identifier { get; set; }
        public string Availability { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsDeleted { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }
        public string DeletedById { get; set; }
    }
}
