using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Threads : IEntity
    {
        public int Id { get; set; }
        public virtual atlasUser UserName { get; set; }
        public int? PostId { get; set; }
        public DateTime? ThreadDate { get; set; }
        public string UserNameId { get; set; }
        public string Comment { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
