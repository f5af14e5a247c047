/*
 * Output shape for an implementation option with audit fields. It declares Name, Description and
 * Acceptability itself and marks them required.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;

#endregion

namespace atlas.ViewModels
{
    public class ImplementationOptionViewModel
    {
        [Key]
        public int Id { get; set; }

        public string UUID { get; set; }

        /// <summary>
        /// [Required] makes data-annotation validation reject a null or empty string here, and
        /// likewise for Description and Acceptability.
        /// </summary>
        [Required]
        public string Name { get; set; }

        [Required]
        public string Description { get; set; }

        [Required]
        public string Acceptability { get; set; }

        public string OtherId { get; set; }

        public int? SecurityControlId { get; set; }

        public int? ObjectiveId { get; set; }

        public bool Restricted { get; set; }

        /// <summary>
        /// Nullable and separate from Restricted; this type does not tie the two together.
        /// </summary>
        public int? RestrictedSecurityPlanId { get; set; }

        public bool Archived { get; set; }

        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
