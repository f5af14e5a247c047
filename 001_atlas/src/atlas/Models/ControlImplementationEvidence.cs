namespace atlas.Models
{
    public partial class ControlImplementationEvidence
    {
        public int Id { get; set; }
    }
}
