using Atlas.Models.Contracts;

namespace Atlas.Models
{
    public partial class WayfinderActivityLink : IEntity
    {
        public int Id { get; set; }
        public string URL { get; set; }
        public string Description { get; set; }
        public string DisplayTitle { get; set; }
        public int Order { get; set; }
        public int ParentActivityId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
