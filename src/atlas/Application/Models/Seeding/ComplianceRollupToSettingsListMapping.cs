namespace Atlas.Application.Models
{
  /// <summary>
  /// Links a compliance setting's list item (by setting title and status name) to the rollup value
  /// it counts under (Launcher/Seed/complianceRollupToListMappings.json).
  /// </summary>
  public class ComplianceRollupToSettingsListMapping
  {
    public string ComplianceSettingName { get; set; }
    public string ComplianceSettingsListStatusName { get; set; }
    public string ComplianceRollupValue { get; set; }
  }
}
