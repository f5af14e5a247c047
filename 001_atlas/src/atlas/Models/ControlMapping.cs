namespace atlas.Models
{
    public partial class ControlMapping
    {
        public int Id { get; set; }
    }
}
