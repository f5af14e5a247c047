/*
 * Carries the fields for creating a capability record as plain settable properties with no
 * behaviour of its own; Identifier and Title are the only strings declared without ?.
 */
namespace Atlas.Application.Models {

    public class CapabilityCreateModel {
        public int Id { get; set; }

        public bool IsPublic { get; set; }

        public string? UUID { get; set; }
        public string Identifier { get; set; }
        public string Title { get; set; }
        public string? Description { get; set; }
        public string? OwnerId { get; set; }
        public int? OrgOwnerId { get; set; }
        public string? Status { get; set; }
        public string? CapabilityType { get; set; }
        public string? Trend { get; set; }

        /// <summary>
        /// The audit ids and dates are all nullable, so a create payload may leave them unset.
        /// </summary>
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }

        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
