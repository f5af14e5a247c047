namespace Atlas.Application.Models
{
    public class ReportShareWithUserModel
    {
        public string ReportId { get; set; }
        public string UserId { get; set; }
    }
}
