namespace Atlas.ResponseModels
{
    /// <summary>
    /// A plan or component with its assets' checklist results counted per status and the share that
    /// passed (percent), one row of SecurityChecklistController.GetPostureRollupByOrganizer's query
    /// (its column aliases).
    /// </summary>
    public class PostureRollupResponseModel
    {
        public string Title { get; set; }
        public int Id { get; set; }
        public int AssetCount { get; set; }
        public int TotalCount { get; set; }
        public int PassCount { get; set; }
        public int FailCount { get; set; }
        public int NaCount { get; set; }
        public int NotReviewedCount { get; set; }
        public decimal PostureScore { get; set; }
    }
}
