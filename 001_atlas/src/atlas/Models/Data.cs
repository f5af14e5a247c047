namespace atlas.Models
{
    public partial class Data
    {
        public int Id { get; set; }
    }
}
