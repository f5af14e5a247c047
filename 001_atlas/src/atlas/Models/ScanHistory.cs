namespace atlas.Models
{
    public partial class ScanHistory
    {
        public int Id { get; set; }
    }
}
