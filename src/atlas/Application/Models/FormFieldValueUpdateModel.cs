namespace Atlas.Application.Models
{
    public class FormFieldValueUpdateModel
    {
        public string Data { get; set; }
        public int? FormFieldId { get; set; }
        public int? Id { get; set; }
    }
}
