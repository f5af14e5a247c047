namespace atlas.Models
{
    public partial class CCI
    {
        public int Id { get; set; }
    }
}
