namespace atlas.Models
{
    public partial class profileMapping
    {
        public int Id { get; set; }
    }
}
