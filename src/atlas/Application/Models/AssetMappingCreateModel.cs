namespace Atlas.Application.Models
{
    public class AssetMappingCreateModel
    {
        public int? AssetId { get; set; }
        public int? ComponentId { get; set; }
    }
}
