namespace Atlas.Application.Models
{
    public class ComplianceRollupUpdateModel : ComplianceRollupBaseModel
    {
        public string ComplianceSettingsList { get; set; }
        public int Id { get; set; }
    }
}
