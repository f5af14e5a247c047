/*
 * Holds the summary of one scan: the tool that ran it, tool-specific ids, its date, how many
 * addresses and checks it covered, the five v counts, its owning record and who created it.
 */
namespace atlas.ViewModels
{
    public class ScanHistoryViewModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public string? ScanningTool { get; set; }
        public string? SicuraId { get; set; }
        public string? TenableId { get; set; }
        /// <summary>
        /// Non-nullable, so an unset scan date reads as DateTime.MinValue.
        /// </summary>
        public DateTime ScanDate { get; set; }
        public int ScannedIPs { get; set; }
        public int Checks { get; set; }
        public int vInfo { get; set; }
        public int vLow { get; set; }
        public int vMedium { get; set; }
        public int vHigh { get; set; }
        public int vCritical { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
