namespace Atlas.ResponseModels
{
    public class AssetFilterResponseModel
    {
        public string AssetCategory { get; set; }
        public string AssetOwner { get; set; }
        public string AssetOwnerId { get; set; }
        public string AssetType { get; set; }
        public DateTime EndOfLifeDate { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime PurchaseDate { get; set; }
        public string Status { get; set; }
    }
}
