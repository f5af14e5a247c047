using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class AssetMappings : IEntity
    {
        public int Id { get; set; }
        public int? AssetId { get; set; }
        public int? ComponentId { get; set; }
        public virtual assets Asset { get; set; }
        public virtual Components Component { get; set; }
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
