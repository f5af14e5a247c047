namespace atlas.Models
{
    public partial class RiskIssueMappings
    {
        public int Id { get; set; }
    }
}
