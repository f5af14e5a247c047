namespace atlas.Models
{
    public partial class RiskFinancials
    {
        public int Id { get; set; }
    }
}
