using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class controlImplementationPart : IEntity
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public int PartId { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
