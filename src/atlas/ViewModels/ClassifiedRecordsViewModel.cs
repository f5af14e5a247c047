/*
 * Records that a parent record has been given a classification type. The parent is found by
 * ParentRecordId together with the ParentModule name. Each of the confidentiality, availability
 * and integrity values can be adjusted, with its own justification text beside it.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ClassifiedRecordsViewModel
    {
        [Key]
        public int Id { get; set; }
        public int ParentRecordId { get; set; }
        public string? ParentModule { get; set; }
        public int ClassificationTypeId { get; set; }
        public string? AdjustedConfidentiality { get; set; }
        public string? ConfidentialityJustification {  get; set; }
        public string? AdjustedAvailability { get; set; }
        public string? AvailabilityJustification { get; set; }
        public string? AdjustedIntegrity { get; set; }
        public string? IntegrityJustification { get; set; }
        /// <summary>
        /// Only audit fields for creation exist here; there are no last-updated fields.
        /// </summary>
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? UUID { get; set; }
    }
}
