namespace atlas.Models
{
    public partial class RiskTreatments
    {
        public int Id { get; set; }
    }
}
