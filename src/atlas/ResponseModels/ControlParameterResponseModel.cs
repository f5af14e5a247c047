/*
 * Describes one parameter of a security control: its text, data type, default, display name,
 * parameter id, guidance, constraints and audit fields.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class ControlParameterResponseModel
    {
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; } = null!;
        /// <summary>
        /// Text and ParameterId both carry [Required], so data-annotation validation rejects null,
        /// empty or whitespace values for either.
        /// </summary>
        [Required]
        public string Text { get; set; } = null!;
        public string? DataType { get; set; }
        public string? Default { get; set; }
        public string? DisplayName { get; set; }
        [Required]
        public string ParameterId { get; set; } = null!;
        /// <summary>
        /// OtherId has neither an initializer nor [Required], so it can be null although it is
        /// typed non-nullable.
        /// </summary>
        public string OtherId { get; set; }
        /// <summary>
        /// SecurityControlId links to a control by integer and reads as 0 when unset.
        /// </summary>
        public int SecurityControlId { get; set; }
        public string? Guidance { get; set; }
        public string? Constraints { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
