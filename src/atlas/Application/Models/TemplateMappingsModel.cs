namespace Atlas.Application.Models
{
    public class TemplateMappingsModel
    {
        public string DataType { get; set; }
        public bool IsInTable { get; set; }
        public bool IsTableHeader { get; set; }
        public string MappedFieldName { get; set; }
        public int OccurrenceNumber { get; set; }
        public int TableIndex { get; set; }
        public string TableInfo { get; set; }
        public string TagName { get; set; }
        public string TagValue { get; set; }
    }
}
