using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace Atlas.Models
{
    public partial class TagsMapping : IEntity
    {
        public int Id { get; set; }
        public string ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TagId { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
