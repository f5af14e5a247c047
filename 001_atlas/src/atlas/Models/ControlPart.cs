namespace atlas.Models
{
    public partial class ControlPart
    {
        public int Id { get; set; }
        public string Part { get; set; }
        public string ControlText { get; set; }
    }
}
