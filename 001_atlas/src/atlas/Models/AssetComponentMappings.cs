using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class AssetComponentMappings : IEntity
    {
        public int Id { get; set; }
        public int ComponentId { get; set; }
        public virtual assets NormalizedAsset { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
