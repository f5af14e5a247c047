namespace atlas.Models
{
    public partial class ThreatModel
    {
        public int Id { get; set; }
    }
}
