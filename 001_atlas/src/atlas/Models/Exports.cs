namespace atlas.Models
{
    public partial class Exports
    {
        public int Id { get; set; }
    }
}
