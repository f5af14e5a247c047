namespace atlas.Models
{
    public partial class risks
    {
        public int Id { get; set; }
    }
}
