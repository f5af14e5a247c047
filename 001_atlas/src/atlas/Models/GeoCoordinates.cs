namespace atlas.Models
{
    public partial class GeoCoordinates
    {
        public int Id { get; set; }
    }
}
