/*
 * Input shape for a privacy record tied to a security plan through SecurityPlanId. It holds the
 * PII collection, PIA, SORN and OMB answers, the justification, use, sharing, consent and security
 * text, the point of contact and privacy officer as ids, the records schedule, status and approval
 * date.
 */
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace atlas.ViewModels
{
    public class PrivacyCreateModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string UniqueIdentifier { get; set; }
        public string? PIICollection { get; set; }
        public string? PIIPublicCollection { get; set; }
        public string? PIAConducted { get; set; }
        public string? SORNExists { get; set; }
        public string? SORNId { get; set; }
        public string? OMBControlId { get; set; }
        public string? InfoCollected { get; set; }
        public string? Justification { get; set; }
        public string? BusinessUse { get; set; }
        /// <summary>
        /// This and the other non-nullable strings here have no default, so they are null unless
        /// the binder or caller supplies them.
        /// </summary>
        public string PointOfContactId { get; set; }
        public string PrivacyOfficerId { get; set; }
        public string? InformationSharing { get; set; }
        public string? Consent { get; set; }
        public string? Security { get; set; }
        public string PrivacyActSystem { get; set; }
        public string? RecordsSchedule { get; set; }
        public int SecurityPlanId { get; set; }
        public string? Status { get; set; }
        public DateTime? DateApproved { get; set; }
        public string? Notes { get; set; }
    }
}
