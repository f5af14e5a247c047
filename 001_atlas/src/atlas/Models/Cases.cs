namespace atlas.Models
{
    public partial class Cases
    {
        public int Id { get; set; }
    }
}
