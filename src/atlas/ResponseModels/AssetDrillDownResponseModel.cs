namespace Atlas.ResponseModels
{
    public class AssetDrillDownResponseModel
    {
        public DateTime? DueDate { get; set; }
        public int Id { get; set; }
        public string Owner { get; set; }
        public string OwnerID { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
    }
}
