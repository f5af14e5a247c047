/*
 * Shares the Causes table mapping with the create model and adds created and last-updated names,
 * ids and dates; ParentCauseId stays null unless a parent is set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace atlas.ViewModels
{
    ///<summary>
    /// View model for representing Cause entities.
    ///</summary>
    [Table("Causes")]
    public class CauseViewModel
    {
        [Key]
        public int Id { get; set; }
        public int? ParentCauseId { get; set; }
        public string? Name { get; set; }

        public string? Value { get; set; }
        public bool IsPublic { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
