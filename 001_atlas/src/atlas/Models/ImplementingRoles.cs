namespace atlas.Models
{
    public partial class ImplementingRoles
    {
        public int Id { get; set; }
    }
}
