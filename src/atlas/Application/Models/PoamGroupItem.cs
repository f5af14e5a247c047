namespace Atlas.Application.Models
{
    /// <summary>
    /// One closed POA&amp;M item of a security plan, as the plan's POA&amp;M schedule lists it.
    /// </summary>
    public class PoamGroupItem
    {
        public string PoamId { get; set; }
        public string Title { get; set; }
        public int? FacilityId { get; set; }
        public string Pocorg { get; set; }
        public string OriginalRiskRating { get; set; }
        public string VendorName { get; set; }
        public string DeviceVendor { get; set; }
    }
}
