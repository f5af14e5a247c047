/*
 * Holds one evidence item: title, description, owner, update frequency, last update time, optional
 * due date and audit fields.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class EvidenceResponseModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string Title { get; set; } = null!;
        public string Description { get; set; } = null!;
        public string EvidenceOwner { get; set; } = null!;
        public string? EvidenceOwnerId { get; set; }
        /// <summary>
        /// UpdateFrequency is an int with no unit fixed here, and LastEvidenceUpdate is a
        /// non-nullable DateTime. Unset, they read as 0 and DateTime.MinValue, while DueDate can
        /// stay null.
        /// </summary>
        public int UpdateFrequency { get; set; }
        public DateTime LastEvidenceUpdate { get; set; }
        public DateTime? DueDate { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
