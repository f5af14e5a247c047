/*
 * Presents one information-type rating in a categorization instance, adding the InfoType text and
 * audit fields to the create model's values.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class CategorizationInfoViewModel
    {
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Because an int cannot be null, [Required] here accepts every value including 0; the same
        /// holds for InfoTypeId.
        /// </summary>
        [Required]
        public int InstanceId { get; set; }

        public string? InfoType { get; set; }

        [Required]
        public int InfoTypeId { get; set; }

        public string? Confidentiality { get; set; }

        public string? Integrity { get; set; }

        public string? Availability { get; set; }

        public string? CreatedBy { get; set; }

        public string? CreatedById { get; set; }

        public DateTime? DateCreated { get; set; }

        public string? LastUpdatedBy { get; set; }

        public string? LastUpdatedById { get; set; }

        public DateTime? DateLastUpdated { get; set; }
    }
}
