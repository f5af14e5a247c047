namespace atlas.Models
{
    public partial class SupplyChainRisk
    {
        public int Id { get; set; }
    }
}
