namespace Atlas.Application.Models
{
    /// <summary>
    /// How many records a batch created, updated and deleted.
    /// </summary>
    public class BatchRecordCounts
    {
        public int Created { get; set; }
        public int Updated { get; set; }
        public int Deleted { get; set; }
    }
}
