namespace atlas.Models
{
    public partial class pages
    {
        public int Id { get; set; }
    }
}
