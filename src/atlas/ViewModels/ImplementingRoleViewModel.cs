/*
 * Output shape for an implementing role: parent id and module, the role as display string and id,
 * audit users, nullable timestamps and a public flag.
 */
using System;

namespace atlas.ViewModels
{
    /// <summary>
    ///     The data type that is returned for an implementing role
    /// </summary>
    public class ImplementingRoleViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string Role { get; set; }
        /// <summary>
        /// A non-nullable int, so an unset role reads as 0.
        /// </summary>
        public int RoleId { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
