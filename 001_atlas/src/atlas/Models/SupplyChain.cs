namespace atlas.Models
{
    public partial class SupplyChain
    {
        public int Id { get; set; }
    }
}
