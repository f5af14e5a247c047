namespace atlas.Models
{
    public partial class RiskTrends
    {
        public int Id { get; set; }
    }
}
