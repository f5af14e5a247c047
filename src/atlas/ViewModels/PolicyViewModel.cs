/*
 * Display shape of a policy. Beside the ids, it carries the matching PolicyOwner, Facility, Org,
 * CreatedBy and LastUpdatedBy strings. It also holds the audit dates, the parent record reference,
 * visibility, the template and parameter view models.
 */
using atlas.Models;

using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{

    public class PolicyViewModel
    {
        /// <summary>
        /// Key marks Id as the key for data-annotation-aware tooling such as Entity Framework.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string? PolicyNumber { get; set; }
        public string? PolicyOwner { get; set; }
        public string? PolicyOwnerId { get; set; }
        public string? PolicyType { get; set; }
        public DateTime? DateApproved { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string? Status { get; set; }
        public string? Title { get; set; }
        public string? Description { get; set; }
        public string? PracticeLevel { get; set; }
        public string? ProcessLevel { get; set; }
        public string? Facility { get; set; }
        public int? FacilityId { get; set; }
        public string? Org { get; set; }
        public int? OrgId { get; set; }
        public string ParentModule { get; set; }
        public int ParentId { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
        public string PolicyTemplate { get; set; }
        public string? PolicyTemplateId { get; set; }
        /// <summary>
        /// Holds PolicyParametersViewModel items, not the PolicyParameters entities that
        /// PolicyCreateModel takes, so code that moves data between the two must map each item.
        /// </summary>
        public virtual ICollection<PolicyParametersViewModel>? PolicyParameters { get; set; }
    }
}
