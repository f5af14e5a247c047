/*
 * Output shape for an exception record. It has every field of ExceptionCreateModel plus a display
 * string beside the owner, technical contact, facility and organisation ids. It also carries the
 * creating and updating users with nullable timestamps.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;

#endregion

namespace atlas.ViewModels
{
    public class ExceptionViewModel
    {
        /// <summary>
        /// [Key] marks Id as the entity key for tools that read data annotations, such as Entity
        /// Framework Core.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string ExceptionOwner { get; set; }
        public string ExceptionOwnerId { get; set; }
        public string TechnicalPoc { get; set; }
        public string TechnicalPocId { get; set; }
        public string RiskAnalysis { get; set; }
        public string Mitigations { get; set; }
        public string Description { get; set; }
        public string Justification { get; set; }
        public DateTime? DateSubmitted { get; set; }
        /// <summary>
        /// Status is free text; nothing in this type limits it to a fixed set of values.
        /// </summary>
        public string Status { get; set; }
        public DateTime? DateApproved { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Facility { get; set; }
        public int? FacilityId { get; set; }
        public string Org { get; set; }
        public int? OrgId { get; set; }
        /// <summary>
        /// ParentId is a non-nullable int, so an unset parent reads as 0, while FacilityId and
        /// OrgId can be null.
        /// </summary>
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
