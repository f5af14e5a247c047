using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class TimeTravelFlow : IEntity
    {
        public int Id { get; set; }
        public int SecurityPlanId { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
