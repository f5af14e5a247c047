namespace atlas.Models
{
    public partial class ThreatScenario
    {
        public int Id { get; set; }
    }
}
