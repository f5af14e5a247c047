namespace Atlas.ResponseModels
{
    /// <summary>
    /// How many records of one module hang under a record, as
    /// NavigationController.GetRecordChildrenCounts maps it from the service's NavigationCount.
    /// </summary>
    public class NavigationCountsResponseModel
    {
        public string DisplayName { get; set; }
        public string ModuleName { get; set; }
        public int TotalCount { get; set; }
    }
}
