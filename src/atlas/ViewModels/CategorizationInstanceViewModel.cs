/*
 * Presents a categorization instance with the Categorization text beside its id, the parent
 * reference, and created and last-updated names, ids and dates.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels {
    public class CategorizationInstanceViewModel {
        [Key]
        public int Id { get; set; }

        public string? UUID { get; set; }

        public string? Categorization { get; set; }

        /// <summary>
        /// CategorizationId and ParentId are non-nullable ints and read 0 when unset.
        /// </summary>
        public int CategorizationId { get; set; }

        public int ParentId { get; set; }

        public string? ParentModule { get; set; }
        public string? CreatedBy { get; set; }

        public string? CreatedById { get; set; }

        public DateTime? DateCreated { get; set; }

        public string? LastUpdatedBy { get; set; }

        public string? LastUpdatedById { get; set; }

        public DateTime? DateLastUpdated { get; set; }
    }
}
