/*
 * Holds the full detail of one capability: identity, descriptive text, owning organisation and
 * person, status, type, trend and audit fields.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class CapabilityResponseModel
    {
        [Key]
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string Identifier { get; set; } = null!;
        public string Title { get; set; } = null!;
        public string Description { get; set; } = null!;
        /// <summary>
        /// OrgOwner and Owner use null!, so the compiler treats them as always set. Their Id
        /// partners are nullable (int? for the organisation, string? for the person), so a name can
        /// come back without an id.
        /// </summary>
        public string OrgOwner { get; set; } = null!;
        public int? OrgOwnerId { get; set; }
        public string Owner { get; set; } = null!;
        public string? OwnerId { get; set; }
        public string Status { get; set; } = null!;
        public string CapabilityType { get; set; } = null!;
        public string Trend { get; set; } = null!;
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
