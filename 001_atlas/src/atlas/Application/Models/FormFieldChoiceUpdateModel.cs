namespace Atlas.Application.Models
{
    public class FormFieldChoiceUpdateModel
    {
        public int Id { get; set; }
        public bool IsActive { get; set; }
        public string Label { get; set; }
        public int Sequence { get; set; }
        public string Value { get; set; }
    }
}
