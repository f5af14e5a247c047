using System.Collections.Generic;

namespace Atlas.Application.Models
{
    /// <summary>
    /// One node of a record's navigation tree (NavigationService.BuildNavigationTree): the record's
    /// title, link and module, the record it hangs under, and its modules with children (items).
    /// </summary>
    public class NavigationNode
    {
        public int id { get; set; }
        public string text { get; set; }
        public string link { get; set; }
        public string module { get; set; }
        public string moduleMappedName { get; set; }
        public int parentId { get; set; }
        public string parentModule { get; set; }
        public List<ExplorerDataItem> items { get; set; } = [];
    }
}
