/*
 * Carries one classification type: an integer key, a title and UUID, a description, three separate
 * string ratings for confidentiality, integrity and availability, and audit fields for creation
 * and last update.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ClassificationTypesViewModel
    {
        [Key]
        public int Id { get; set; }
        public string? Title { get; set; }
        public string? UUID { get; set; }
        public string? Description { get; set; }
        /// <summary>
        /// The three ratings are free strings, and nothing here limits their values.
        /// </summary>
        public string? Confidentiality { get; set; }
        public string? Integrity { get; set; }
        public string? Availability { get; set; }
        //metadata
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
