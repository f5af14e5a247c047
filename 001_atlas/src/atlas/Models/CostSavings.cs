namespace atlas.Models
{
    public partial class CostSavings
    {
        public int Id { get; set; }
    }
}
