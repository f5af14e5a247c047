namespace atlas.Models
{
    public partial class FunctionalRoleAssignments
    {
        public int Id { get; set; }
    }
}
