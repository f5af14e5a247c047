namespace atlas.Models
{
    public partial class ControlInheritance
    {
        public int Id { get; set; }
    }
}
