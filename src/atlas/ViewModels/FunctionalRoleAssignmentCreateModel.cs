/*
 * Input fields assigning a user, by id, to a role, by id.
 */
namespace atlas.ViewModels
{
    public class FunctionalRoleAssignmentCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string AssignedUserId { get; set; }
        public int RoleId { get; set; }
    }
}
