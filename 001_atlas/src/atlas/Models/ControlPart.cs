namespace atlas.Models
{
    public partial class ControlPart
    {
        public int Id { get; set; }
    }
}
