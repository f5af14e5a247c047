namespace Atlas.ResponseModels
{
    public class FormFieldValueResponseModel
    {
        public string Data { get; set; }
        public int? FormFieldId { get; set; }
        public int? Id { get; set; }
        public string RenlaRenId { get; set; }
    }
}
