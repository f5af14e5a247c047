namespace atlas.Models
{
    public partial class FormTab
    {
        public int Id { get; set; }
    }
}
