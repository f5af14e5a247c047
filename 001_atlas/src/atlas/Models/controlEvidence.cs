namespace atlas.Models
{
    public partial class controlEvidence
    {
        public int Id { get; set; }
    }
}
