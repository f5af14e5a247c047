/*
 * Output shape for a role assignment: the create fields plus the assigned user's display string
 * and audit fields. RoleId stays a bare int with no role name beside it.
 */
using System;

namespace atlas.ViewModels
{
    public class FunctionalRoleAssignmentViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string AssignedUser { get; set; }
        public string AssignedUserId { get; set; }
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
