namespace atlas.Models
{
    public partial class links
    {
        public int Id { get; set; }
    }
}
