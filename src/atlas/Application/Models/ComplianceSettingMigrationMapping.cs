namespace Atlas.Application.Models
{
    /// <summary>
    /// How one compliance-setting field's values move when plans change compliance settings: for
    /// the field FormFieldId, each old value (FromValue) becomes a value of the new list (ToValue).
    /// </summary>
    public class ComplianceSettingMigrationMapping
    {
        public string FormFieldId { get; set; }
        public List<ValueMapping> Mappings { get; set; } = new();

        public class ValueMapping
        {
            public string FromValue { get; set; }
            public string ToValue { get; set; }
        }
    }
}
