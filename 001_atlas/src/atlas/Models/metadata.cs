namespace atlas.Models
{
    public partial class metadata
    {
        public int Id { get; set; }
    }
}
