namespace atlas.Models
{
    public class ExportBuilderCustomFieldModel
    {
        public string DisplayName { get; set; }
        public string FieldType { get; set; }
        public int FormFieldId { get; set; }
        public int ParentId { get; set; }
        public string RenlaRenName { get; set; }
        public string Value { get; set; }
    }
}
