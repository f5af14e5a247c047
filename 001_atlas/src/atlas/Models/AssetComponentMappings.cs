namespace atlas.Models
{
    public partial class AssetComponentMappings
    {
        public int Id { get; set; }
    }
}
