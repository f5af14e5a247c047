namespace Atlas.Application.Models
{
    public class ComplianceRollupCreateModel : ComplianceRollupBaseModel
    {
        public string ComplianceSettingsList { get; set; }
    }
}
