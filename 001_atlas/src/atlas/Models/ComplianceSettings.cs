namespace atlas.Models
{
    public partial class ComplianceSettings
    {
        public int Id { get; set; }
    }
}
