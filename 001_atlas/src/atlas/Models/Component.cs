using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Component : IEntity
    {
        public int Id { get; set; }
        public string ComponentOwner { get; set; }
        public string SecurityPlan { get; set; }
        public int ParentId { get; set; }
        public string Title { get; set; }
        public string ProductType { get; set; }
        public string ComponentType { get; set; }
        public string Name { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
