namespace Atlas.ResponseModels
{
    /// <summary>
    /// One child record in a page of the navigation tree, as NavigationController.GetRecordChildren
    /// maps it from the service's NavigationChildren.
    /// </summary>
    public class NavigationResponseModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public bool IsLeaf { get; set; }
    }
}
