namespace atlas.Models
{
    public partial class Component
    {
        public int Id { get; set; }
    }
}
