/*
 * Shows one control test with its required criteria text, its parent ids and audit fields.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ControlTestViewModel
    {
        [Key]
        public int Id { get; set; }
        public string? UUID { get; set; }
        [Required]
        public string? TestCriteria { get; set; }
        /// <summary>
        /// Unlike in ControlTestCreateModel, the parent control and requirement ids are
        /// non-nullable here, so absent values read 0.
        /// </summary>
        public int ParentControlId { get; set; }
        public int ParentRequirementId { get; set; }
        public int? ParentTestPlanId { get; set; }
        //metadata
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
