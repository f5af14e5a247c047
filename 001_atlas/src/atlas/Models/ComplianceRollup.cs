namespace atlas.Models
{
    public partial class ComplianceRollup
    {
        public int Id { get; set; }
    }
}
