/*
 * Shares a report with one user, who is identified by a string id.
 */
namespace Atlas.Application.Models
{
    public class ReportShareWithUserModel
    {
        public int? ReportId { get; set; }
        public string UserId { get; set; }
    }
}
