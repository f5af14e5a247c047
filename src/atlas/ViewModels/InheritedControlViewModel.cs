/*
 * Output shape for an inherited control link: the create fields plus creating and updating users
 * as name and id, and their timestamps.
 */
using System;

namespace atlas.ViewModels
{
    public class InheritedControlViewModel
    {
        public int Id { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        /// <summary>
        /// Unlike the nullable timestamps in types such as EventViewModel, DateCreated and
        /// DateLastUpdated here are non-nullable, so unset ones read as default(DateTime).
        /// </summary>
        public DateTime DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int? BaseControlId { get; set; }
        public int? InheritedControlId { get; set; }
        public DateTime DateLastUpdated { get; set; }
    }
}
