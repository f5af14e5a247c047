namespace atlas.Models
{
    public partial class Mitigations
    {
        public int Id { get; set; }
    }
}
