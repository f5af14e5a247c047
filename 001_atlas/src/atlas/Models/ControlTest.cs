namespace atlas.Models
{
    public partial class ControlTest
    {
        public int Id { get; set; }
    }
}
