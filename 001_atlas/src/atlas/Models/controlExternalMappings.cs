namespace atlas.Models
{
    public partial class controlExternalMappings
    {
        public int Id { get; set; }
    }
}
