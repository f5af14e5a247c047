namespace atlas.Models
{
    public partial class catalogues
    {
        public int Id { get; set; }
    }
}
