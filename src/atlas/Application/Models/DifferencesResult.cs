namespace Atlas.Application.Models
{
    /// <summary>
    /// What a catalog comparison found: records to create, update and remove (ids by type), and
    /// the same differences organised by parent.
    /// </summary>
    public class DifferencesResult
    {
        public List<DetailedDifference> ToCreate { get; set; } = new();
        public List<DetailedDifference> ToUpdate { get; set; } = new();
        public Dictionary<string, List<int?>> ToRemove { get; set; } = new();
        public Dictionary<string, List<int?>> Archived { get; set; } = new();
        public Dictionary<string, HierarchicalDifference> OrganizedDifferences { get; set; } = new();
        public CreateModel Created { get; set; }
        public UpdateModel Updated { get; set; }
    }
}
