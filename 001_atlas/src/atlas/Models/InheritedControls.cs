namespace atlas.Models
{
    public partial class InheritedControls
    {
        public int Id { get; set; }
    }
}
