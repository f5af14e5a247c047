/*
 * Holds one categorization question with its ids, an archive flag and audit fields.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class CategorizationQuestionResponseModel
    {
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; } = null!;
        /// <summary>
        /// [Required] makes data-annotation validation fail when Question is null, empty or
        /// whitespace, even though null! lets the compiler treat it as set.
        /// </summary>
        [Required]
        public string Question { get; set; } = null!;
        public int CategorizationId { get; set; }
        public int ProfileId { get; set; }
        /// <summary>
        /// Archived is a plain bool, so an unset question reads as not archived.
        /// </summary>
        public bool Archived { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
