using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ComplianceRollup : IEntity
    {
        public int Id { get; set; }
        public string SettingGroup { get; set; }
        public string Value { get; set; }
        public int TenantsId { get; set; }
        public string Color { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public int SecurityPlanId { get; set; }
        public virtual List<ComplianceSettingsList> ComplianceSettingsList { get; set; } = new List<ComplianceSettingsList>();
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
    }
}
