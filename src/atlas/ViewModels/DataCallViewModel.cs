/*
 * Holds a data call for output. It has every field of DataCallCreateModel, plus a display string
 * beside the lead, facility and organisation ids. It also records the creating and updating users
 * as name and id, with their timestamps.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;

#endregion

namespace atlas.ViewModels
{
    public class DataCallViewModel
    {
        /// <summary>
        /// [Key] marks Id as the entity key for tools that read data annotations, such as Entity
        /// Framework Core.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string OtherTrackingNumber { get; set; }
        public string DataCallLead { get; set; }
        public string DataCallLeadId { get; set; }
        public DateTime DateRequested { get; set; }
        public DateTime DateDue { get; set; }
        public string Status { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Facility { get; set; }
        public int? FacilityId { get; set; }
        public string Org { get; set; }
        public int? OrgId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        /// <summary>
        /// The audit timestamps are nullable, unlike DateRequested and DateDue, which always hold a
        /// value (default(DateTime) if never set).
        /// </summary>
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
