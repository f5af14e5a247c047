namespace atlas.Models
{
    public partial class controlFamily
    {
        public int Id { get; set; }
    }
}
