namespace Atlas.Application.Models
{
    public class atlasUserRoleModel
    {
        public string RoleId { get; set; }
        public string UserId { get; set; }
    }
}
