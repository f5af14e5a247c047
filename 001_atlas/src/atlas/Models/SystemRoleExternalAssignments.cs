namespace atlas.Models
{
    public partial class SystemRoleExternalAssignments
    {
        public int Id { get; set; }
    }
}
