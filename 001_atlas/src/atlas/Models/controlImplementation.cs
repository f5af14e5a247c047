namespace atlas.Models
{
    public partial class controlImplementation
    {
        public int Id { get; set; }
    }
}
