namespace atlas.Models
{
    public partial class CapabilityMappings
    {
        public int Id { get; set; }
    }
}
