namespace atlas.Models
{
    public partial class FormField
    {
        public int Id { get; set; }
    }
}
