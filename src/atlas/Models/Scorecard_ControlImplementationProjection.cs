using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class Scorecard_ControlImplementationProjection : IEntity
    {
        public int Id { get; set; }
        public string WindowStart { get; set; }
        public string WindowEnd { get; set; }
        public int? CachedScoreRecordCount { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
