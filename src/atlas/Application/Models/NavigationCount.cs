namespace Atlas.Application.Models
{
    /// <summary>
    /// How many records of one module hang under a record, for the navigation tree's counts.
    /// </summary>
    public class NavigationCount
    {
        public string DisplayName { get; set; }
        public string ModuleName { get; set; }
        public int TotalCount { get; set; }
    }
}
