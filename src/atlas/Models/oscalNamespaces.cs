using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class oscalNamespaces : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string UUID { get; set; }
        public string NamespaceUri { get; set; }
        public string Name { get; set; }
        public bool Archived { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
