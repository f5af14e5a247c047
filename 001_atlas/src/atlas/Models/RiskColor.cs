namespace atlas.Models
{
    public partial class RiskColor
    {
        public int Id { get; set; }
    }
}
