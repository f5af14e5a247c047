namespace Atlas.Application.Models
{
    /// <summary>
    /// A field group of an updated compliance setting: an existing one by Id (or FormFieldId), else a new one.
    /// </summary>
    public class ComplianceSettingsFieldGroupsUpdateModel : ComplianceSettingsFieldGroupsCreateModel
    {
        public int Id { get; set; }
    }
}
