using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Query : IEntity
    {
        public int Id { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public virtual List<Parameters> Parameters { get; set; } = new List<Parameters>();
        public bool IsPublic { get; set; }
    }
}
