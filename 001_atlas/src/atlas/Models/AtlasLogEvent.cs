namespace atlas.Models
{
    public partial class AtlasLogEvent
    {
        public int Id { get; set; }
    }
}
