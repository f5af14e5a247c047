namespace atlas.Models
{
    public partial class ControlParameter
    {
        public int Id { get; set; }
    }
}
