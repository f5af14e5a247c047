namespace Atlas.Application.Models
{
    public class ReportFilterModel
    {
        public string Field { get; set; }
        public int Id { get; set; }
        public string Operator { get; set; }
        public string Value { get; set; }
    }
}
