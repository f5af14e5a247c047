namespace atlas.Models
{
    public partial class DataCenters
    {
        public int Id { get; set; }
    }
}
