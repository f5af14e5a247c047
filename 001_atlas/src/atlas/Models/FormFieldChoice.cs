namespace atlas.Models
{
    public partial class FormFieldChoice
    {
        public int Id { get; set; }
    }
}
