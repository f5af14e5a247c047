namespace Atlas.Application.Models
{
    /// <summary>
    /// A field group of a new compliance setting with the values it offers.
    /// </summary>
    public class ComplianceSettingsFieldGroupsCreateModel
    {
        public string FormFieldId { get; set; }
        public List<ComplianceSettingsListModel> ComplianceSettingsList { get; set; } = new();
    }
}
