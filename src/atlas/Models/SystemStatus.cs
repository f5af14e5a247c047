namespace atlas.Models
{
    public partial class SystemStatus
    {
        public int Id { get; set; }
        public string Alias { get; set; }
    }
}
