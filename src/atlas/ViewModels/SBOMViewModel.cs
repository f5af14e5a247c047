/*
 * Two shapes of one record: SBOMCreateModel carries the fields supplied when an entry is added,
 * and SBOMViewModel repeats them and adds who created it and when. ParentId with ParentModule ties
 * the entry to an owning record.
 */
namespace atlas.ViewModels
{
    public class SBOMCreateModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public string? Name { get; set; }
        public string? SbomStandard { get; set; }
        public string? Tool { get; set; }
        public string? StandardVersion { get; set; }
        public string? Results { get; set; }
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
    }
    public class SBOMViewModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public string? Name { get; set; }
        public string? SbomStandard { get; set; }
        public string? Tool { get; set; }
        public string? StandardVersion { get; set; }
        public string? Results { get; set; }
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        /// <summary>
        /// Non-nullable, so an instance whose date was never set reads as DateTime.MinValue.
        /// </summary>
        public DateTime DateCreated { get; set; }
    }
}
