namespace Atlas.Application.Models
{
    public class FormTabUpdateModel
    {
        public string DisplayName { get; set; }
        public bool HasFormFields { get; set; }
        public string HelpText { get; set; }
        /// <summary>
        /// Null for a tab the request adds.
        /// </summary>
        public int? Id { get; set; }
        public bool IsActive { get; set; }
        public string RenlaRenId { get; set; }
        public string RenlaRenName { get; set; }
        public int Sequence { get; set; }
        public bool IsDefault { get; set; }
        public List<FormFieldUpdateModel> FormFields { get; set; }
    }
}
