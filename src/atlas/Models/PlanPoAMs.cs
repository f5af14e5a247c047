namespace atlas.Models
{
    public partial class PlanPoAMs
    {
        public int Id { get; set; }
        public string PoamId { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
        public bool Deleted { get; set; }
        public DateTime? Closeddate { get; set; }
        public DateTime? ScheduledCompletionDate { get; set; }
        public DateTime? DateCreated { get; set; }
        public int? FacilityId { get; set; }
        public string Pocorg { get; set; }
        public string OriginalRisk { get; set; }
        public string VendorName { get; set; }
        public string DeviceVendor { get; set; }
    }
}
