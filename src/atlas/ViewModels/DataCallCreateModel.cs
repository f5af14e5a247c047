/*
 * Carries the fields of a data call as sent in for creation or update: ids, dates, status, text,
 * and optional facility and organisation ids. It has none of the display strings or audit fields
 * that DataCallViewModel adds.
 */
#region

using System;

#endregion

namespace atlas.ViewModels
{
/// <summary>
    /// The data type that is returned for an datacall
    /// </summary>
    public class DataCallCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string OtherTrackingNumber { get; set; }
        public string DataCallLeadId { get; set; }
        /// <summary>
        /// DateRequested and DateDue are non-nullable, so if left unset they hold
        /// default(DateTime), not null; only DateCompleted can be null.
        /// </summary>
        public DateTime DateRequested { get; set; }
        public DateTime DateDue { get; set; }
        public string Status { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public bool IsPublic { get; set; }
    }
}
