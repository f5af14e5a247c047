namespace atlas.Models
{
    public partial class ComplianceSettingsList
    {
        public int Id { get; set; }
    }
}
