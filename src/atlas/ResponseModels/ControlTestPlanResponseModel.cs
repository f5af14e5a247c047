/*
 * Holds one test plan entry for a security control: test text, test id, optional default text, the
 * control's id and audit fields.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class ControlTestPlanResponseModel
    {
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; } = null!;
        /// <summary>
        /// Test and TestId are both [Required], so validation fails if either is null, empty or
        /// whitespace.
        /// </summary>
        [Required]
        public string Test { get; set; } = null!;
        [Required]
        public string TestId { get; set; } = null!;
        public string? DefaultText { get; set; }
        /// <summary>
        /// Reads as 0 when no control id is set.
        /// </summary>
        public int SecurityControlId { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
