namespace atlas.Models
{
    public partial class Relationships
    {
        public int Id { get; set; }
    }
}
