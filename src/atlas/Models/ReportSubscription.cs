using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ReportSubscription : IEntity
    {
        public int Id { get; set; }
        public virtual ReportBuilderConfigs ReportBuilderConfig { get; set; }
        public int? ReportBuilderConfigId { get; set; }
        public string UUID { get; set; }
        public DateTime StartDate { get; set; }
        public string Email { get; set; }
        public string Recurrence { get; set; }
        public DateTime? LastSent { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
