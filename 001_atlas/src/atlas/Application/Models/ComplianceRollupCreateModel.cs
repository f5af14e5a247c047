namespace Atlas.Application.Models
{
    public class ComplianceRollupCreateModel
    {
        public string Color { get; set; }
        public string ComplianceSettingsList { get; set; }
        public string Value { get; set; }
    }
}
