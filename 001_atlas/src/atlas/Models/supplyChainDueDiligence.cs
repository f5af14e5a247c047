namespace atlas.Models
{
    public partial class supplyChainDueDiligence
    {
        public int Id { get; set; }
    }
}
