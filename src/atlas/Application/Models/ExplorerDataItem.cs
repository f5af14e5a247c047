using System.Collections.Generic;

namespace Atlas.Application.Models
{
    /// <summary>
    /// A module under a navigation node with how many of its records hang under the node's record
    /// (value is the module's route value); its items are filled when the branch is opened.
    /// </summary>
    public class ExplorerDataItem
    {
        public string text { get; set; }
        public string value { get; set; }
        public int count { get; set; }
        public int parentId { get; set; }
        public string parentModule { get; set; }
        public List<ExplorerDataItem> items { get; set; } = [];
    }
}
