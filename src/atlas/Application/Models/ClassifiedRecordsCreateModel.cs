/*
 * Holds one classification record to be created against a parent given by ParentRecordId and
 * ParentModule, with optional adjusted confidentiality, availability and integrity values, each
 * paired with its own justification text.
 */
using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Models {
    public class ClassifiedRecordsCreateModel {
        [Key]
        public int Id { get; set; }

        public int ParentRecordId { get; set; }

        public string? ParentModule { get; set; }

        /// <summary>
        /// A non-nullable int, so an omitted value arrives as 0.
        /// </summary>
        public int ClassificationTypeId { get; set; }

        public string? AdjustedConfidentiality { get; set; }

        public string? ConfidentialityJustification { get; set; }

        public string? AdjustedAvailability { get; set; }

        public string? AvailabilityJustification { get; set; }

        public string? AdjustedIntegrity { get; set; }

        public string? IntegrityJustification { get; set; }

        public string? CreatedBy { get; set; }

        public DateTime? DateCreated { get; set; }

        public string? UUID { get; set; }

        public string? HowInfoTypeContained { get; set; }
    }
}
