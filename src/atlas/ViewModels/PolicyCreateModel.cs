/*
 * Input shape for a policy that holds only ids, not names, for the owner, facility and
 * organization. It also holds the approval and expiration dates, status and text fields, the
 * parent record reference, visibility, template and parameters.
 */
using atlas.Models;


namespace atlas.ViewModels
{
    public class PolicyCreateModel
    {

        public int Id { get; set; }
        public string UUID { get; set; }
        public string? PolicyNumber { get; set; }
        public string? PolicyOwnerId { get; set; }
        public string? PolicyType { get; set; }
        public DateTime? DateApproved { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string? Status { get; set; }
        public string? Title { get; set; }
        public string? Description { get; set; }
        public string? PracticeLevel { get; set; }
        public string? ProcessLevel { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public string ParentModule { get; set; }
        public int ParentId { get; set; }
        public bool IsPublic { get; set; }
        public string PolicyTemplate { get; set; }
        public string? PolicyTemplateId { get; set; }
        /// <summary>
        /// Items are PolicyParameters entities, unlike PolicyViewModel, which holds
        /// PolicyParametersViewModel items.
        /// </summary>
        public virtual ICollection<PolicyParameters>? PolicyParameters { get; set; }
    }
}
