namespace atlas.Models
{
    public partial class RiskMatrix
    {
        public int Id { get; set; }
    }
}
