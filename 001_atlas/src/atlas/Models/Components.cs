namespace atlas.Models
{
    public partial class Components
    {
        public int Id { get; set; }
    }
}
