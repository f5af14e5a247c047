namespace Atlas.Application.Models
{
    public class ComplianceSettingsListModel
    {
        public int Order { get; set; }
    }
}
