namespace atlas.Models
{
    public partial class Interconnections
    {
        public int Id { get; set; }
    }
}
