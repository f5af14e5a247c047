namespace Atlas.Application.Models
{
    public class ComplianceRollupCreateModel : ComplianceRollupBaseModel
    {
        public List<ComplianceSettingsListModel> ComplianceSettingsList { get; set; } = new();
    }
}
