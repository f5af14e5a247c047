namespace atlas.Models
{
    public partial class GeoCoordinates
    {
        public int Id { get; set; }
        public string Lat { get; set; }
        public string Long { get; set; }
    }
}
