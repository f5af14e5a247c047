namespace Atlas.Application.Models
{
    /// <summary>
    /// How catalog differences are laid out: a flat list, or a tree by parent or by record id.
    /// </summary>
    public enum DifferenceMode
    {
        Sequential,
        HierarchicalByParent,
        HierarchicalByRecordId
    }
}
