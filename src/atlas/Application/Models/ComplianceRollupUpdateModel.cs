namespace Atlas.Application.Models
{
    public class ComplianceRollupUpdateModel : ComplianceRollupBaseModel
    {
        public List<ComplianceSettingsListModel> ComplianceSettingsList { get; set; } = new();
        public int Id { get; set; }
    }
}
