using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class poamOpportunity : IEntity
    {
        public int Id { get; set; }
        public virtual Milestones POAM { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
