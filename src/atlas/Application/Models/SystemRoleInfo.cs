namespace Atlas.Application.Models
{
    public class SystemRoleInfo
    {
        public bool IsSystemRole { get; set; }
        public string ResponsibilityRole { get; set; }
        public int SystemRoleId { get; set; }
    }
}
