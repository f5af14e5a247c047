namespace atlas.Models
{
    public partial class CustomFieldApiActions
    {
        public int Id { get; set; }
        public string FieldName { get; set; }
        public int ApiCommandId { get; set; }
        public int ApiParameterId { get; set; }
        public string SqlExpression { get; set; }
    }
}
