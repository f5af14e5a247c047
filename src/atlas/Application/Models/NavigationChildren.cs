namespace Atlas.Application.Models
{
    /// <summary>
    /// One child record in a page of the navigation tree; IsLeaf when it has no children of its own.
    /// </summary>
    public class NavigationChildren
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public bool IsLeaf { get; set; }
    }
}
