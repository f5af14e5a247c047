/*
 * Output shape for a data center: the create fields plus a facility display string, the creating
 * and updating users as name and id, and nullable timestamps.
 */
using System;

namespace atlas.ViewModels
{
    public class DataCenterViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Facility { get; set; }
        /// <summary>
        /// Non-nullable, so every instance carries a facility id, 0 when unset.
        /// </summary>
        public int FacilityId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
