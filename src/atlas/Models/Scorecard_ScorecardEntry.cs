using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Scorecard_ScorecardEntry : IEntity
    {
        public int Id { get; set; }
        public DateTime? Date { get; set; }
        public virtual controlImplementation ControlImplementation { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
