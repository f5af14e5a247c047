namespace Atlas.Application.Models
{
    /// <summary>
    /// A node of the difference tree: the differences at this path by operation, and the child
    /// nodes by path segment.
    /// </summary>
    public class HierarchicalDifference
    {
        public Dictionary<Operation, List<DetailedDifference>> CategorizedDifferences { get; set; } = new();
        public Dictionary<string, HierarchicalDifference> Children { get; set; } = new();
    }
}
