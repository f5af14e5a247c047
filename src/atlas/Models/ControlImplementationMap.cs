namespace atlas.Models
{
    public partial class ControlImplementationMap
    {
        public int Id { get; set; }
        public int ControlImplementationId { get; set; }
        public int StandardMappingId { get; set; }
        public bool Missing { get; set; }
        public bool Modified { get; set; }
        public int PreviousMappingId { get; set; }
    }
}
