namespace atlas.Models
{
    public partial class RiskModels
    {
        public int Id { get; set; }
    }
}
