namespace atlas.Models
{
    public partial class DiViewVisibilityMapSystemRoles_visibility
    {
        public int Id { get; set; }
        public string roleTitle { get; set; }
        public string responsibilityRole { get; set; }
    }
}
