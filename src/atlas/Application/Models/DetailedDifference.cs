namespace Atlas.Application.Models
{
    /// <summary>
    /// One field found different between a stored catalog and an uploaded one: where it sits
    /// (PropertyPath, module, field), the old and new values and, for whole records, both objects.
    /// </summary>
    public class DetailedDifference
    {
        public string PropertyPath { get; set; }
        public string FieldName { get; set; }
        public string Module { get; set; }
        public Operation Operation { get; set; }
        public string OriginalValue { get; set; }
        public string NewValue { get; set; }
        public int? Id { get; set; }
        public Dictionary<string, object> OriginalObject { get; set; }
        public Dictionary<string, object> NewObject { get; set; }
    }
}
