namespace atlas.Models
{
    public partial class DiViewVisibilityMapSystemRoles_visibility
    {
        public int Id { get; set; }
    }
}
