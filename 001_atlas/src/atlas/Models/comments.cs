namespace atlas.Models
{
    public partial class comments
    {
        public int Id { get; set; }
    }
}
