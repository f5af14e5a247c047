namespace atlas.Models
{
    public partial class questionControl
    {
        public int Id { get; set; }
    }
}
