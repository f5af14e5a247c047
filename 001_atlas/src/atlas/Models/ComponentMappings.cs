namespace atlas.Models
{
    public partial class ComponentMappings
    {
        public int Id { get; set; }
    }
}
