namespace atlas.Models
{
    public partial class issues
    {
        public int Id { get; set; }
    }
}
