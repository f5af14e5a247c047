/*
 * Shares a report with a group; both ids are nullable and may be absent.
 */
namespace Atlas.Application.Models
{
    public class ReportShareWithGroupModel
    {
        public int? GroupId { get; set; }
        public int? ReportId { get; set; }
    }
}
