/*
 * Wraps a count and a sequence of capability summary rows. TotalItems is set apart from Items, so
 * it can exceed the rows returned, for example 57 against 10.
 */
namespace Atlas.ResponseModels
{
    public class CapabilityListResponseModel
    {
        public int TotalItems { get; set; }
        public IEnumerable<CapabilityFilterResponseModel> Items { get; set; }
    }

    public class CapabilityFilterResponseModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Owner { get; set; } 
        /// <summary>
        /// OwnerId is the only nullable member of the row.
        /// </summary>
        public string? OwnerId { get; set; }
        public string Status { get; set; }
        public string CapabilityType { get; set; } 
        public string Trend { get; set; } 
    }
}
