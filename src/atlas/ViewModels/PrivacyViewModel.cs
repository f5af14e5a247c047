/*
 * Display shape of a privacy record with the same answers as PrivacyCreateModel. Beside the point
 * of contact, privacy officer, creator and last updater ids, it also carries the matching
 * name-style strings, plus the audit dates. UUID is nullable here, though PrivacyCreateModel
 * declares it non-nullable.
 */
using atlas.Models;

using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;

namespace atlas.ViewModels
{
    public class PrivacyViewModel
    {
        //id, uuid, UniqueIdentifier, PIICollection, PIIPublicCollection, PIAConducted, SORNExists, SORNId, OMBControlId, InfoCollected, Justification, BusinessUse, PointOfContact, PrivacyOfficer, InformationSharing, Consent, Security, PrivacyActSystem, RecordsSchedule, SecurityPlanId, Status, DateApproved, Notes, CreatedById, DateCreated, LastUpdatedById, DateLastUpdated, IsPublic
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string? UUID { get; set; }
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
        /// Sits beside PointOfContactId. PrivacyCreateModel carries that id as a non-nullable
        /// string; here both are nullable.
        /// </summary>
        public string? PointOfContact { get; set; }
        public string? PointOfContactId { get; set; }
        public string? PrivacyOfficer { get; set; }
        public string? PrivacyOfficerId { get; set; }
        public string? InformationSharing { get; set; }
        public string? Consent { get; set; }
        public string? Security { get; set; }
        /// <summary>
        /// Non-nullable in both privacy models, yet it has no initializer, so an object built
        /// without it still holds null.
        /// </summary>
        public string PrivacyActSystem { get; set; }
        public string? RecordsSchedule { get; set; }
        /// <summary>
        /// An int, so it reads 0 when no security plan has been set.
        /// </summary>
        public int SecurityPlanId { get; set; }
        public string? Status { get; set; }
        public DateTime? DateApproved { get; set; }
        public string? Notes { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
