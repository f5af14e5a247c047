using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class CategorizationQuestions : IEntity
    {
        public int Id { get; set; }
        public int CategorizationId { get; set; }
        public string Question { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public int? ProfileId { get; set; }
        public bool IsPublic { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual profiles Profile { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool Archived { get; set; }
        public string name { get; set; }
    }
}
