using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class RiskIssueMappings : IEntity
    {
        public int Id { get; set; }
        public int? IssueId { get; set; }
        public int TenantsId { get; set; }
        public int? RiskId { get; set; }
        public virtual risks Risk { get; set; }
        public virtual issues Issue { get; set; }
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
