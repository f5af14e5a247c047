namespace Atlas.Application.Models
{
    public class RoleInfo
    {
        public bool IsSystemRole { get; set; }
        public string ResponsibilityRole { get; set; }
        public string Role { get; set; }
    }
}
