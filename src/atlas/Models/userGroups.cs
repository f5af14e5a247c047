using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class userGroups : IEntity
    {
        public int Id { get; set; }
        public int GroupsId { get; set; }
        public string UserId { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser User { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual groups Groups { get; set; }
    }
}
