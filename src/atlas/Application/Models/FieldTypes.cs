namespace Atlas.Application.Models
{
    /// <summary>
    /// One field type the form builder offers (Launcher/Seed/formBuilderFieldTypes.json): the
    /// FieldType stored on a form field, the data type its values are parsed as, and its label.
    /// </summary>
    public class FieldTypes
    {
        public string FieldType { get; set; }
        public string DataType { get; set; }
        public string DisplayName { get; set; }
    }
}
