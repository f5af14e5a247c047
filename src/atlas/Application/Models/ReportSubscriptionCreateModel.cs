namespace Atlas.Application.Models
{
    public class ReportSubscriptionCreateModel
    {
        public string Email { get; set; }
        public string Recurrence { get; set; }
        public int? ReportBuilderConfigId { get; set; }
        public DateTime StartDate { get; set; }
    }
}
