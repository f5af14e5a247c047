namespace atlas.Models
{
    public partial class EvidenceMapping
    {
        public int Id { get; set; }
    }
}
