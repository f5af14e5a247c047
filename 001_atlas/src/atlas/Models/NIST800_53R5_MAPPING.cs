namespace atlas.Models
{
    public partial class NIST800_53R5_MAPPING
    {
        public int Id { get; set; }
    }
}
