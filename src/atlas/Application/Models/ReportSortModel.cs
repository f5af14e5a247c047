namespace Atlas.Application.Models
{
    public class ReportSortModel
    {
        public string Direction { get; set; }
        public string FieldName { get; set; }
        public int Id { get; set; }
    }
}
