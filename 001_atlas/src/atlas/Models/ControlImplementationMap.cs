namespace atlas.Models
{
    public partial class ControlImplementationMap
    {
        public int Id { get; set; }
    }
}
