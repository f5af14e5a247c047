namespace Atlas.Application.Models
{
    public class ScanHistoryCreateModel
    {
        public string Checks { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public DateTime ScanDate { get; set; }
        public string ScannedIPs { get; set; }
        public string ScanningTool { get; set; }
        public int? SicuraId { get; set; }
        public int? TenableId { get; set; }
        public string UUID { get; set; }
        public string vCritical { get; set; }
        public string vHigh { get; set; }
        public string vInfo { get; set; }
        public string vLow { get; set; }
        public string vMedium { get; set; }
    }
}
