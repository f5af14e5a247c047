namespace Atlas.Application.Models
{
    public class FormFieldChoiceUpdateModel
    {
        /// <summary>
        /// Null for a choice the request adds.
        /// </summary>
        public int? Id { get; set; }
        public bool IsActive { get; set; }
        public string Label { get; set; }
        public int Sequence { get; set; }
        public string Value { get; set; }
    }
}
