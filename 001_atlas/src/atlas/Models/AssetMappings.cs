namespace atlas.Models
{
    public partial class AssetMappings
    {
        public int Id { get; set; }
    }
}
