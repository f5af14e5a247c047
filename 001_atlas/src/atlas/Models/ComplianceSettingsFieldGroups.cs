namespace atlas.Models
{
    public partial class ComplianceSettingsFieldGroups
    {
        public int Id { get; set; }
    }
}
