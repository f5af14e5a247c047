namespace atlas.Models
{
    public partial class Penalties
    {
        public int Id { get; set; }
    }
}
