using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class ComplianceSettingsList : IEntity
    {
        public int Id { get; set; }
        public virtual ComplianceSettingsFieldGroups ComplianceSettingsFieldGroups { get; set; }
        public string SettingName { get; set; }
        public int ComplianceSettingsFieldGroupsId { get; set; }
        public string StatusName { get; set; }
        public string MachineValue { get; set; }
        public int Order { get; set; }
        public bool IsDefault { get; set; }
        public bool IsInheritedDefault { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
        public int? ComplianceRollupId { get; set; }
        public bool IsEditable { get; set; }
        public bool ScannerIntegrationFailValue { get; set; }
        public bool ScannerIntegrationPassValue { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual ComplianceRollup ComplianceRollup { get; set; }
    }
}
