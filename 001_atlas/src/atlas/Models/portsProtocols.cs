namespace atlas.Models
{
    public partial class portsProtocols
    {
        public int Id { get; set; }
    }
}
