namespace atlas.Models
{
    public partial class control_with_all_basline_maps
    {
        public int Id { get; set; }
        public int control_id { get; set; }
        public string control_tenant_nbr { get; set; }
        public string licensed_baseline_short_name { get; set; }
        public string family_nbr { get; set; }
    }
}
