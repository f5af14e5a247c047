namespace atlas.Models
{
    public partial class Scorecard_ControlImplementationProjection
    {
        public int Id { get; set; }
    }
}
