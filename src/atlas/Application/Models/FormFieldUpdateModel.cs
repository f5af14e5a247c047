namespace Atlas.Application.Models
{
    public class FormFieldUpdateModel
    {
        /// <summary>
        /// Null leaves the field's choices as they are.
        /// </summary>
        public List<FormFieldChoiceUpdateModel> Choices { get; set; }
        public string DisplayName { get; set; }
        public string FieldType { get; set; }
        public string HelpText { get; set; }
        /// <summary>
        /// Null for a field the request adds.
        /// </summary>
        public int? Id { get; set; }
        public bool IsActive { get; set; }
        public bool IsRequired { get; set; }
        public string Pattern { get; set; }
        public string RenlaRenId { get; set; }
        public string RenlaRenName { get; set; }
        public string SelectType { get; set; }
        public int Sequence { get; set; }
    }
}
