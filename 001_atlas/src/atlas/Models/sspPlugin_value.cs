namespace atlas.Models
{
    public partial class sspPlugin_value
    {
        public int Id { get; set; }
    }
}
