namespace Atlas.Application.Models
{
    /// <summary>
    /// Rows and space of one table, as the storage statistics query returns them.
    /// </summary>
    public class SqlStats
    {
        public string TableName { get; set; }
        public string IndexName { get; set; }
        public int RowCounts { get; set; }
        public int TotalSpaceMB { get; set; }
    }
}
