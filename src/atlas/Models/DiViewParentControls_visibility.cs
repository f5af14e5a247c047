namespace atlas.Models
{
    public partial class DiViewParentControls_visibility
    {
        public int Id { get; set; }
        public int parentControlId { get; set; }
        public string OriginalControlTitle { get; set; }
    }
}
