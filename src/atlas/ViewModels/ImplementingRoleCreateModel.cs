/*
 * Input fields attaching a role, by RoleId, to a parent id and module, with a public flag.
 */
namespace atlas.ViewModels
{
    public class ImplementingRoleCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int RoleId { get; set; }
        public bool IsPublic { get; set; }
    }
}
