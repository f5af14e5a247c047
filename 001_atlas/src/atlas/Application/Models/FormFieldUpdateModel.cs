namespace Atlas.Application.Models
{
    public class FormFieldUpdateModel
    {
        public string Choices { get; set; }
        public string DisplayName { get; set; }
        public string FieldType { get; set; }
        public string HelpText { get; set; }
        public int Id { get; set; }
        public bool IsActive { get; set; }
        public bool IsRequired { get; set; }
        public string Pattern { get; set; }
        public string RenlaRenId { get; set; }
        public string RenlaRenName { get; set; }
        public string SelectType { get; set; }
        public int Sequence { get; set; }
    }
}
