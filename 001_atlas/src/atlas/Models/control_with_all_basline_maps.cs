namespace atlas.Models
{
    public partial class control_with_all_basline_maps
    {
        public int Id { get; set; }
    }
}
