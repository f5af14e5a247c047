namespace Atlas.ResponseModels
{
    public class AssetMappingFilterResponseModel
    {
        public string AssetType { get; set; }
        public int Id { get; set; }
        public string Manufacturer { get; set; }
        public string Name { get; set; }
        public string OperatingSystem { get; set; }
        public string OtherTrackingNumber { get; set; }
    }
}
