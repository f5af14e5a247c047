namespace Atlas.Application.Models
{
    /// <summary>
    /// One value of a compliance setting's field group (a status, a responsibility …) as the
    /// compliance services read and write it.
    /// </summary>
    public class ComplianceSettingsListModel
    {
        public int Id { get; set; }
        public int ComplianceSettingsFieldGroupsId { get; set; }
        public int? ComplianceSettingId { get; set; }
        public string StatusName { get; set; }
        public string DisplayStatusName { get; set; }
        public string MachineValue { get; set; }
        public int Order { get; set; }
        public bool IsDefault { get; set; }
        public bool IsInheritedDefault { get; set; }
        public bool IsEditable { get; set; }
        public bool ScannerIntegrationPassValue { get; set; }
        public bool ScannerIntegrationFailValue { get; set; }
        public int? ComplianceRollupId { get; set; }
        public string ColorName { get; set; }
    }
}
