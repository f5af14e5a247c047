namespace atlas.Models
{
    public partial class StockPrice
    {
        public int Id { get; set; }
    }
}
