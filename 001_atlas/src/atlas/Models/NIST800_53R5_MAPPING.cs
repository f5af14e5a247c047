namespace atlas.Models
{
    public partial class NIST800_53R5_MAPPING
    {
        public int Id { get; set; }
        public string control_identifier { get; set; }
        public string title { get; set; }
    }
}
