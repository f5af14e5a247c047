namespace atlas.Models
{
    public partial class Tools
    {
        public int Id { get; set; }
    }
}
