namespace atlas.Models
{
    public partial class CausalAnalysis
    {
        public int Id { get; set; }
    }
}
