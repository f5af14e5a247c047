using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Categorization : EntityBase, IEntity
    {
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Name { get; set; }
        public bool IsPublic { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string ConfidentialityControlConsideration { get; set; }
        public int ConfidentialityLevel { get; set; }
        public int IntegrityLevel { get; set; }
        public string SelectedImpact { get; set; }
        public string ServiceProvider { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool Archived { get; set; }
    }
}
