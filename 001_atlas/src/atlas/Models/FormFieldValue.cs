namespace Atlas.Models
{
    public partial class FormFieldValue
    {
        public int Id { get; set; }
    }
}
