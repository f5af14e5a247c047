namespace atlas.Models
{
    public partial class DiViewVisibilityMapRoles_visibility
    {
        public int Id { get; set; }
        public string roleTitle { get; set; }
        public string responsibilityRole { get; set; }
    }
}
