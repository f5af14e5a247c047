namespace atlas.Models
{
    public partial class DiViewVisibilityMapRoles_visibility
    {
        public int Id { get; set; }
    }
}
