namespace atlas.Models
{
    public partial class history
    {
        public int Id { get; set; }
    }
}
