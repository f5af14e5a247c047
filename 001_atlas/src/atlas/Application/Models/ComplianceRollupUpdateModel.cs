namespace Atlas.Application.Models
{
    public class ComplianceRollupUpdateModel
    {
        public string Color { get; set; }
        public string ComplianceSettingsList { get; set; }
        public int Id { get; set; }
        public string Value { get; set; }
    }
}
