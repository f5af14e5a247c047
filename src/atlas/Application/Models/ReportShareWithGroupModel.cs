namespace Atlas.Application.Models
{
    public class ReportShareWithGroupModel
    {
        public string GroupId { get; set; }
        public string ReportId { get; set; }
    }
}
