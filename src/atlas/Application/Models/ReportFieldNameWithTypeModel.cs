namespace Atlas.Application.Models
{
    public class ReportFieldNameWithTypeModel
    {
        public string DisplayName { get; set; }
        public string FieldName { get; set; }
        public string FieldType { get; set; }
    }
}
