namespace Atlas.Application.Models
{
    /// <summary>
    /// What a catalog difference does to a record.
    /// </summary>
    public enum Operation
    {
        Added,
        Modified,
        Removed
    }
}
