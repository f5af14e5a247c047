/*
 * A system role assignment links one user, by AssignedUserId, to one role, by RoleId. The create
 * model carries just those links, and the view model adds the user's display text and audit
 * fields.
 */
namespace atlas.ViewModels
{
    public class SystemRoleAssignmentCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string AssignedUserId { get; set; }
        public int RoleId { get; set; }
        public bool IsPublic { get; set; }
    }

    public class SystemRoleAssignmentViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string AssignedUser { get; set; }
        public string AssignedUserId { get; set; }
        /// <summary>
        /// RoleId is an int, so an unset value is 0.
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
