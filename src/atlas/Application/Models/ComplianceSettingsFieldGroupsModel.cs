namespace Atlas.Application.Models
{
    /// <summary>
    /// A compliance setting's field group (the form field it sets, e.g. "status") with its values.
    /// </summary>
    public class ComplianceSettingsFieldGroupsModel
    {
        public int Id { get; set; }
        public int? ComplianceSettingsId { get; set; }
        public string FormFieldId { get; set; }
        public string ControlImplFieldType { get; set; }
        public string FieldValue { get; set; }
        public List<ComplianceSettingsListModel> ComplianceSettingsLists { get; set; } = new();
    }
}
