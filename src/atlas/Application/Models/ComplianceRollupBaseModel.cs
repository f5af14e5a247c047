namespace Atlas.Application.Models
{
    public class ComplianceRollupBaseModel
    {
        public string Color { get; set; }
        public string Value { get; set; }
    }
}
