namespace atlas.Models
{
    public partial class events
    {
        public int Id { get; set; }
    }
}
