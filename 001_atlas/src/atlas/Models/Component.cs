using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Component : IEntity
    {
        public int Id { get; set; }
        public string ComponentOwner { get; set; }
        public string SecurityPlan { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
