namespace atlas.Models
{
    public partial class controlFamily
    {
        public int Id { get; set; }
        public string Family { get; set; }
        public string Status { get; set; }
        public int Total { get; set; }
    }
}
