namespace Atlas.Application.Models
{
    public class DifferencesResult
    {
        public List<int?>> Archived { get; set; }
        public string Created { get; set; }
        public HierarchicalDifference> OrganizedDifferences { get; set; }
        public List<DetailedDifference> ToCreate { get; set; }
        public List<int?>> ToRemove { get; set; }
        public List<DetailedDifference> ToUpdate { get; set; }
        public string Updated { get; set; }
    }
}
