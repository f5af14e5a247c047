using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ThreatModel : EntityBase, IEntity
    {
        public virtual atlasUser Owner { get; set; }
        public int TenantsId { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string OwnerId { get; set; }
        public string Source { get; set; }
        public string Description { get; set; }
        public string SourceLink { get; set; }
        public DateTime? DatePublished { get; set; }
        public int? ParentRiskModelId { get; set; }
        public bool IsPublic { get; set; }
        public string ThreatModelOwner { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual List<ThreatScenario> Scenarios { get; set; } = new List<ThreatScenario>();
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
