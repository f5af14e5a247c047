namespace atlas.Models
{
    public partial class DiViewParentControls_visibility
    {
        public int Id { get; set; }
    }
}
