namespace atlas.Models
{
    public partial class RiskThreatMappings
    {
        public int Id { get; set; }
    }
}
