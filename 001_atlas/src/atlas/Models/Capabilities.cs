namespace Atlas.Models
{
    public partial class Capabilities
    {
        public int Id { get; set; }
    }
}
