namespace atlas.Models
{
    public partial class ControlObjective
    {
        public int Id { get; set; }
    }
}
