namespace atlas.Models
{
    public partial class safeguards
    {
        public int Id { get; set; }
        public virtual List<safeguards> Safeguards { get; set; } = new List<safeguards>();
        public int PolicyId { get; set; }
        public virtual security_controls Control { get; set; }
        public string Status { get; set; }
        public string Note { get; set; }
    }
}
