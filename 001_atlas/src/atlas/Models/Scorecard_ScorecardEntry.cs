namespace atlas.Models
{
    public partial class Scorecard_ScorecardEntry
    {
        public int Id { get; set; }
    }
}
