namespace atlas.Models
{
    public partial class SystemRoleAssignments
    {
        public int Id { get; set; }
    }
}
