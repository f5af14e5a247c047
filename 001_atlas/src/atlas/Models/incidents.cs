namespace atlas.Models
{
    public partial class incidents
    {
        public int Id { get; set; }
    }
}
