namespace atlas.Models
{
    public partial class RiskIncidentMappings
    {
        public int Id { get; set; }
    }
}
